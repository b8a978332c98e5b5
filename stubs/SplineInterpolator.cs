// Stand-in for SplineInterpolator (a community script that moves an object along a spline): only what is called.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour { }
