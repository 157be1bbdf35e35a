/*
 * The program's message stack: parts subscribe to MessageDispatched to hear of operations on
 * entities (a cabinet made or deleted, ...), told by the entity's kind and the action.
 */
using System;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public delegate void OpMessageDispatchedEventHandler(OpMessageEventArgs e);

    public class OpMessage
    {
        public SOLRIFENAction MessageType { get; set; }
    }

    public class OpMessageEventArgs : EventArgs
    {
        public SOLRIFENEntityType Source { get; set; }
        public OpMessage Message { get; set; }
    }

    public static class CoreMessageStack
    {
        public static event OpMessageDispatchedEventHandler MessageDispatched;
    }
}
