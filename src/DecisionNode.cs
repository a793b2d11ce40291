/*
 * Keeps a decision node's outgoing edges in the order that code generation relies on, and answers
 * where a given edge sits in that order. Every query matches edges by VratId, not by reference.
 * PrepojOdkazyNaObjekty resolves edge references first, then moves the "else" edge to the end.
 * PreusporiadajHrany puts edges that lie on a cycle first. The query methods therefore give
 * different answers depending on whether they run before or after these reorderings.
 */
using System;
using System.Collections.Generic;

namespace DiplomovaPraca {
    public class DecisionNode : ControlNode {

        private Behavior decisionInput;
        
        public DecisionNode(string id) : base(id) {
            decisionInput = null;
        }

        public DecisionNode(string id, string visibility) : base(id, visibility) {
            decisionInput = null;
        }
        
        /// <summary>
        /// Returns true only when the edge matches outgoing[0] by id; with no outgoing edges the
        /// result is false.
        /// </summary>
        public Boolean JeHranaPrvaZKtorejJeGenerovanyKod(ActivityEdge hrana) {
            Boolean jePrva = false;
            if (outgoing.Count > 0) {
                if (outgoing[0].VratId() == hrana.VratId()) {
                    jePrva = true;
                }
            }
            return jePrva;
        }

        /// <summary>
        /// Scans the edges that come before the given one and returns true at the first one that
        /// does not lie on a cycle. Example: with [A on a cycle, B not on a cycle, C], asking for B
        /// gives false and asking for C gives true. If the edge is absent, the result is true when
        /// any non-cycle edge exists.
        /// </summary>
        public Boolean JePredHranouInaKtoraNeleziNaCykle(ActivityEdge hrana) {
            Boolean jePredHranouIna = false;
            foreach (ActivityEdge edge in outgoing) {
                if (edge.VratId() == hrana.VratId()) {
                    break;
                }
                else if (!edge.LeziNaCykle()) {
                    jePredHranouIna = true;
                    break;
                }
            }
            return jePredHranouIna;
        }

        /// <summary>
        /// A stable two-pass partition. Cycle edges come first and all other edges follow, each
        /// group keeping its relative order. The result is a new list assigned to outgoing.
        /// </summary>
        public void PreusporiadajHrany() {
            List<ActivityEdge> newOutgoing=new List<ActivityEdge>();
            foreach (ActivityEdge edge in outgoing) {
                if (edge.LeziNaCykle()) {
                    newOutgoing.Add(edge);
                }
                
            }
            foreach (ActivityEdge edge in outgoing) {
                if (!edge.LeziNaCykle()) {
                    newOutgoing.Add(edge);
                }
                
            }
            outgoing = newOutgoing;
        }

        /// <summary>
        /// Edge references must be resolved before the loop, because VratPodmienku is called on
        /// each entry.
        /// </summary>
        public override void PrepojOdkazyNaObjekty(ActivityDiagram ad) {
            base.PrepojOdkazyNaObjekty(ad);
            Boolean jeElse=false;
            ActivityEdge edgeElse=null;
            foreach (ActivityEdge edge in outgoing) {
                // The guard is matched case-insensitively, so "ELSE" and "Else" also count.
                if (edge.VratPodmienku()!=null && edge.VratPodmienku().Equals("else",StringComparison.OrdinalIgnoreCase)) {
                    if (!jeElse) {
                        jeElse = true;
                        edgeElse = edge;
                    }
                    else {
                        // Only the first else edge is kept for the move below. Each further else
                        // edge reports one error and stays where it is.
                        Vystup.ZobrazChybovyRetazec("Decision node s id("+this.VratId()+") nesmie obsahovat viac ako dve else vetvy");
                    }
                }
                
            }
            if (jeElse) {
                // Remove then Add moves the else edge to the last position, after every guarded
                // branch.
                outgoing.Remove(edgeElse);
                outgoing.Add(edgeElse);
            }
        }

        /// <summary>
        /// Returns the edge just before the given one in outgoing. Returns null when the given edge
        /// is first or is not present.
        /// </summary>
        public ActivityEdge VratPredchadzajucuHranu(ActivityEdge hrana) {
            ActivityEdge predchHrana = null;
            foreach (ActivityEdge edge in outgoing) {
                if (edge.VratId() == hrana.VratId()) {
                    return predchHrana;
                }
                predchHrana = edge;
            }

            return null;
        }
    }
}
