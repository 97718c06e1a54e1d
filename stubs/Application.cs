// Stand-in for the host application: one open drawing, its command line and its editor. The
// console plays the command window.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly DocumentCollection documentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager { get { return documentManager; } }

        public static event EventHandler Idle;

        /// <summary>
        /// Raised by the start, as the host's message loop does whenever it has nothing to do.
        /// </summary>
        public static void RaiseIdle()
        {
            EventHandler handler = Idle;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }

    public class DocumentCollection
    {
        public DocumentCollection()
        {
            MdiActiveDocument = new Document();
        }

        /// <summary>
        /// Null while no drawing is open.
        /// </summary>
        public Document MdiActiveDocument { get; set; }
    }

    public class Document
    {
        private readonly Database database = new Database();
        private readonly Editor editor = new Editor();
        private readonly Queue<string> commandQueue = new Queue<string>();

        public Database Database { get { return database; } }

        public Editor Editor { get { return editor; } }

        /// <summary>
        /// Strings sent to the command line, waiting for the command line to be free.
        /// </summary>
        public Queue<string> CommandQueue { get { return commandQueue; } }

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            commandQueue.Enqueue(command);
            if (echoCommand)
            {
                editor.WriteMessage("\nCommand: " + command + "\n");
            }
        }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        private ObjectId[] impliedSelection = new ObjectId[0];

        /// <summary>
        /// The pick-first selection that the next command acts on.
        /// </summary>
        public ObjectId[] ImpliedSelection { get { return impliedSelection; } }

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        public void SetImpliedSelection(ObjectId[] selectedObjects)
        {
            impliedSelection = selectedObjects ?? new ObjectId[0];
        }
    }
}
