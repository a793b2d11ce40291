/*
 * Object node at the boundary of an expansion region. It keeps the region and a source action.
 * When a region is set, it decides whether it is an input node by comparing its edges with the
 * region's containing edges by id. Without a region it uses the rule from ObjectNode.
 */
using System;

namespace DiplomovaPraca {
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
        /// With outgoing edges, the node is an input only if every outgoing edge is one of the
        /// region's edges. Otherwise, with incoming edges, it is an input only if no incoming edge
        /// belongs to the region. A node with no edges counts as an input.
        /// </summary>
        private Boolean JeVstupnyVExpansionRegion() {
            Boolean jeVstupny = true;

            if (region != null) {
                if (outgoing.Count > 0) {
                    Boolean jeVRegione;
                    foreach (ActivityEdge h in outgoing) {
                        jeVRegione = false;
                        // Compares ids, not references; one match is enough, and the loop keeps
                        // scanning without stopping.
                        foreach (ActivityEdge hRegionu in region.VratContainingEdges()) {
                            if (hRegionu.VratId() == h.VratId()) {
                                jeVRegione = true;
                            }
                        }
                        if (!jeVRegione) {
                            jeVstupny = false;
                        }
                    }
                } else if (incoming.Count > 0) {
                    Boolean jeVRegione;
                    foreach (ActivityEdge h in incoming) {
                        jeVRegione = false;
                        foreach (ActivityEdge hRegionu in region.VratContainingEdges()) {
                            if (hRegionu.VratId() == h.VratId()) {
                                jeVRegione = true;
                            }
                        }
                        if (jeVRegione) {
                            jeVstupny = false;
                        }
                    }
                }
            }
            return jeVstupny;
        }

        /// <summary>
        /// ObjectNode.JeVstupny dereferences behavior, so the fallback needs it set.
        /// </summary>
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
