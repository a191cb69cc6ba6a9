using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tower reward's entries as the rewards list shows them: name, count and icon at one index.
/// </summary>
public class TowerAwardInfoCtrl
{
	public List<string> names = new List<string>();
	public List<int> counts = new List<int>();
	public List<Texture> iconTexs = new List<Texture>();
}
