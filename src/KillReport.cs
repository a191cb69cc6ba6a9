/*
 * Declares a component with an empty constructor and with Open and Close methods that have empty
 * bodies.
 */
using UnityEngine;

public class KillReport : HxSingleMono<KillReport> {

    public KillReport() {

    }

    public void Open() {
        
    }

    public void Close() {
        
    }
}
