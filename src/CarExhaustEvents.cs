/*
 * Defines two event identifiers that request an exhaust animation to play or stop.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;

public enum CarExhaustEvents {
	RequestPlayExhaustAnim,
	RequestStopExhaustAnim
}
