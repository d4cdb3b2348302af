/*
 * Lazily created single holder for lastPoints, which Timer sets and then reads for the
 * high-score table.
 */
using UnityEngine;

public class Container{
	
	public float lastPoints;

	private static Container _inst=null;
	public static Container inst {
		get {
			if(_inst == null) {
				_inst = new Container();
			}
			return _inst;
		}
	}

	private Container() {
	}

}
