/*
 * Lists the two control modes, numbered from one: simple and touch.
 */
using UnityEngine;

public enum ControlMode {
	simple = 1,
	touch = 2
};
