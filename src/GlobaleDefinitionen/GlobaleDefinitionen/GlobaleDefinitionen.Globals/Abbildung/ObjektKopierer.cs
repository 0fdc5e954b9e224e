/*
 * Copies an object graph by reflection. KopiereObjekt keeps a reference-keyed map from each
 * original to its copy, plus a list of deferred event assignments. _Kopiere walks the graph
 * recursively and queues the event fields. After the walk the queued steps run, and
 * _KopiereAbonnenten rebuilds each event from the finished map.
 */
namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Erstellt tiefe Kopien: jedes Objekt des Originals wird einmal kopiert, Felder mit allen Werten (Status, Auswahl).
    /// Ereignisse behalten nur Abonnenten, die selbst mitkopiert wurden, und zwar deren Kopie; die Abonnenten des Originals bleiben zurück.
    /// Andere Delegaten (Rückrufe wie Suchen) werden übernommen.
    /// </summary>
    public class ObjektKopierer : IObjektKopierer
    {
        private const BindingFlags _Felder = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public T KopiereObjekt<T>(T original)
        {
            // Keys are compared by reference, so two distinct objects whose Equals reports them
            // equal still get separate copies.
            var kopien = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var ereignisse = new List<Action>();
            var kopie = (T)this._Kopiere(original, kopien, ereignisse);
            ereignisse.ForEach(setzeEreignis => setzeEreignis());
            return kopie;
        }

        private object _Kopiere(object original, Dictionary<object, object> kopien, List<Action> ereignisse)
        {
            // Non-primitive value types such as decimal or DateTime pass this test and are rebuilt
            // field by field, like classes.
            if (original == null || original is string || original is Type || original is Delegate || original.GetType().IsPrimitive)
            {
                return original;
            }
            object kopie;
            if (kopien.TryGetValue(original, out kopie))
            {
                return kopie;
            }
            var feld = original as Array;
            if (feld != null)
            {
                var feldKopie = (Array)feld.Clone();
                // Registered before its elements are copied, so an element leading back to this
                // array receives this copy.
                kopien.Add(original, feldKopie);
                if (!feld.GetType().GetElementType().IsPrimitive && feld.Rank == 1)
                {
                    for (var i = 0; i < feld.Length; i++)
                    {
                        feldKopie.SetValue(this._Kopiere(feld.GetValue(i), kopien, ereignisse), i);
                    }
                }
                return feldKopie;
            }
            // Constructors are skipped, so members a constructor would create, as in
            // PreisPosition, do not come from it; every field is taken from the original.
            kopie = RuntimeHelpers.GetUninitializedObject(original.GetType());
            // Registered before the fields, so cycles and shared references end at this one copy.
            kopien.Add(original, kopie);
            // DeclaredOnly returns only each type's own fields, so walking up the base types
            // reaches every private base field exactly once.
            for (var typ = original.GetType(); typ != null; typ = typ.BaseType)
            {
                foreach (var info in typ.GetFields(_Felder))
                {
                    var wert = info.GetValue(original);
                    // A field-like event stores its delegate in a field of the same name, which is
                    // how this check recognises it.
                    if (wert is Delegate && typ.GetEvent(info.Name, _Felder) != null)
                    {
                        // erst nach dem ganzen Graphen, damit auch später erreichte Abonnenten schon ihre Kopie haben
                        ereignisse.Add(() => info.SetValue(kopie, this._KopiereAbonnenten((Delegate)wert, kopien)));
                        continue;
                    }
                    info.SetValue(kopie, this._Kopiere(wert, kopien, ereignisse));
                }
            }
            return kopie;
        }

        private Delegate _KopiereAbonnenten(Delegate ereignis, Dictionary<object, object> kopien)
        {
            Delegate kopie = null;
            foreach (var abonnent in ereignis.GetInvocationList())
            {
                object ziel;
                // Static handlers, and handlers on objects outside the copied graph, are dropped;
                // if none remain, the event field becomes null.
                if (abonnent.Target != null && kopien.TryGetValue(abonnent.Target, out ziel))
                {
                    kopie = Delegate.Combine(kopie, Delegate.CreateDelegate(abonnent.GetType(), ziel, abonnent.Method));
                }
            }
            return kopie;
        }
    }
}
