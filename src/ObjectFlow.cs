using DiplomovaPraca.PomocneTriedy;
namespace DiplomovaPraca
{
    public class ObjectFlow : ActivityEdge
    {
        /// <summary>
        /// Prázdny konštruktor ObjectFlow
        /// </summary>
        public ObjectFlow()
        {
        }
        /// <summary>
        /// Konštruktor triedy ObjectFlow.
        /// </summary>
        /// <param name="id">ID hrany</param>
        /// <param name="sourceId">ID úvodnej aktivity</param>
        /// <param name="targetId">ID konečnej aktivity</param>
        public ObjectFlow(string id, string sourceId, string targetId)
            : base(id, sourceId, targetId)
        {
        }
        /// <summary>
        /// Prepoji hranu so zdrojovym a cielovym elementom podla ich ID.
        /// </summary>
        public override void PrepojOdkazyNaObjekty(ActivityDiagram ad)
        {
            // Both ends are resolved before any registration, because each side's replacement
            // depends on what the other side is.
            source = ad.NajdiElement(sourceId);
            target = ad.NajdiElement(targetId);
            
            if (source != null)
            {
                // A flow may not end directly on a CallBehaviorAction; a new parameter node is
                // added to the called behavior, and the edge is attached to that node instead.
                if (source is CallBehaviorAction)
                {
                    // Vygeneruj ActivityParameter pre spravanie.
                    ActivityParameterNode apn = new ActivityParameterNode(Nazvy.VygenerujJednoznacnyNazov("EA"), Nazvy.VygenerujJednoznacnyNazov("Parameter"));
                    // Pridaj ActivityParameterNode do spravanie.
                    (source as CallBehaviorAction).VratBehavior().PridajParameter(apn);
                    // Nastav typ ActivityParameterNode podla cieloveho InstanceSpecification ak je taky zadany.
                    if (target != null && target is InstanceSpecification)
                    {
                        InstanceSpecification ownerIS = (target as InstanceSpecification);
                        // The type is taken from the instance on the other end, and its name only
                        // when it is non-empty, since the parameter already has a generated name.
                        apn.NastavTypId(ownerIS.VratTypId());
                        if (ownerIS.VratName() != null && ownerIS.VratName() != "")
                        {
                            apn.NastavName(ownerIS.VratName(), true);
                        }
                    }
                    // From here on, source is the parameter node, so the target branch below sees
                    // the parameter node, not the action.
                    source = apn;
                }
                source.PridajOutgoingHranu(this, id);
            }
            if(target != null)
            {
                if (target is CallBehaviorAction)
                {
                    ActivityParameterNode apn = new ActivityParameterNode(Nazvy.VygenerujJednoznacnyNazov("EA"), Nazvy.VygenerujJednoznacnyNazov("Parameter"));
                    (target as CallBehaviorAction).VratBehavior().PridajParameter(apn);

                    // Nastav typ ActivityParameterNode podla zdrojoveho InstanceSpecification ak je taky zadany.
                    if (source != null && source is InstanceSpecification)
                    {
                        InstanceSpecification ownerIS = (source as InstanceSpecification);
                        apn.NastavTypId(ownerIS.VratTypId());
                        if (ownerIS.VratName() != null && ownerIS.VratName() != "")
                        {
                            apn.NastavName(ownerIS.VratName(), true);
                        }
                    }
                    target = apn;
                }
                // If both ends are CallBehaviorActions, each behavior gets its own new parameter,
                // and neither takes a type from the other, since neither end is an
                // InstanceSpecification.
                target.PridajIncomingHranu(this, id);
            }
        }

    }
}
