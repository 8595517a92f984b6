/*
 * Pairs a unit with a float recorded as its dying time.
 */
using UnityEngine;

public class DyingUnitData {

    public float DyingTime;

    public Unit _Unit;
}
