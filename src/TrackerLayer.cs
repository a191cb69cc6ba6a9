/*
 * Derives from HxSingleMono for itself and adds no members.
 */
using UnityEngine;

public class TrackerLayer : HxSingleMono<TrackerLayer> {
}
