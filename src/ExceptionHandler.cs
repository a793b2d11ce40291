/*
 * Models an exception handler attached to a protected node, which may be given as a reference or
 * only as an id. PrepojOdkazyNaObjekty resolves the edge placeholders as Element does, finds the
 * protected node by its id if needed, and then registers this handler with that node. After that,
 * the node's VratExceptionHandlers lists the handler. The handler body and exception input are
 * plain references set by callers.
 */
namespace DiplomovaPraca {
    public class ExceptionHandler : Element {

        protected Element protectedNode;
        protected string protectedNodeId;
        protected Element handlerBody;
        protected ObjectNode exceptionInput;

        public ExceptionHandler(string id) : base(id) {
            protectedNode = null;
            handlerBody = null;
            exceptionInput = null;
            protectedNodeId = "";
        }

        public ExceptionHandler(string id, string visibility) : base(id, visibility) {
            protectedNode = null;
            handlerBody = null;
            exceptionInput = null;
            protectedNodeId = "";
        }

        /// <summary>
        /// Either argument may be the meaningful one: a null node with an id is resolved later in
        /// PrepojOdkazyNaObjekty.
        /// </summary>
        public void NastavProtectedNode(Element protectedNode, string protectedNodeId) {
            this.protectedNode = protectedNode;
            this.protectedNodeId = protectedNodeId;
        }

        /// <summary>
        /// Repeats Element's edge resolution instead of calling base, then handles the protected
        /// node.
        /// </summary>
        public override void PrepojOdkazyNaObjekty(ActivityDiagram ad) {
            for (int i = 0; i < incoming.Count; i++) {
                if (incoming[i] == null) {
                    incoming[i] = ad.NajdiHranu(incomingId[i]);
                }
            }
            for (int i = 0; i < outgoing.Count; i++) {
                if (outgoing[i] == null) {
                    outgoing[i] = ad.NajdiHranu(outgoingId[i]);
                }
            }
            // The id lookup runs only when no reference was set.
            if (protectedNode == null) {
                protectedNode = ad.NajdiElement(protectedNodeId);
            }
            if (protectedNode != null) {
                // Element.PridajExceptionHandler has no duplicate check, so each call to this
                // method adds the handler to the protected node once more.
                protectedNode.PridajExceptionHandler(this);
            }
        }

        public Element VratProtectedNode() {
            return protectedNode;
        }

        public void NastavHandlerBody(Element handlerBody) {
            this.handlerBody = handlerBody;
        }

        public Element VratHandlerBody() {
            return handlerBody;
        }

        public void NastavExceptionInput(ObjectNode exceptionInput) {
            this.exceptionInput = exceptionInput;
        }

        public ObjectNode VratExceptionInput() {
            return exceptionInput;
        }
    }
}
