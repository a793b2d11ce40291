using System;

namespace DiplomovaPraca {
    /// <summary>
    /// When it belongs to an expansion region, the input test uses the region's edges in place of
    /// the behavior rule.
    /// </summary>
    public class ExpansionNode : ObjectNode {

        private ExpansionRegion region;
        private Action sourceAction;

        public ExpansionNode(string id) : base(id) {
            region = null;
        }

        public ExpansionNode(string id, string name) : base(id, name) {
            region = null;
            PomocneTriedy.Nazvy.PridajNazov(name, this);
        }

        public ExpansionNode(string id, string name, string typ, string visibility) : base(id, name, typ, visibility) {
            region = null;
            PomocneTriedy.Nazvy.PridajNazov(name, this);
        }

        public void NastavZdrojovuAkciu(Action sourceAction) {
            this.sourceAction = sourceAction;
        }

        public Action VratZdrojovuAkciu() {
            return sourceAction;
        }

        public void NastavRegion(ExpansionRegion region) {
            this.region = region;
        }

        public ExpansionRegion VratRegion() {
            return region;
        }

        /// <summary>
        /// With outgoing edges, the node is an input only if every outgoing edge is among the
        /// region's edges. Without outgoing edges, it is an input only if no incoming edge is among
        /// them. A node with no region, or with no edges at all, counts as an input.
        /// </summary>
        private Boolean JeVstupnyVExpansionRegion() {
            Boolean jeVstupny = true;

            ExpansionRegion vyrKruznice = this.VratRegion();
            if (vyrKruznice != null) {
                if (outgoing.Count > 0) {
                    Boolean sukoroutgoing;
                    foreach (ActivityEdge h in outgoing) {
                        sukoroutgoing = false;
                        foreach (ActivityEdge hVyr in vyrKruznice.VratContainingEdges()) {
                            if (hVyr.VratId() == h.VratId()) {
                                sukoroutgoing = true;
                            }
                        }
                        if (!sukoroutgoing) {
                            jeVstupny = false;
                        }
                    }
                } else if (incoming.Count > 0) {
                    Boolean suKoroincoming;
                    foreach (ActivityEdge h in incoming) {
                        suKoroincoming = false;
                        foreach (ActivityEdge hVyr in vyrKruznice.VratContainingEdges()) {
                            if (hVyr.VratId() == h.VratId()) {
                                suKoroincoming = true;
                            }
                        }
                        if (suKoroincoming) {
                            jeVstupny = false;
                        }
                    }
                }
            }
            return jeVstupny;
        }

        public override Boolean JeVstupny() {
                if (region != null) {
                    return JeVstupnyVExpansionRegion();
                }
                else {
                    return base.JeVstupny();
            }
        }
    }
}
