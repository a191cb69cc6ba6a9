/*
 * Declares a component derived from HxSingleMono<ComboReport> with only an empty constructor.
 */
using UnityEngine;

public class ComboReport : HxSingleMono<ComboReport> {

	public ComboReport() {
		
	}
}
