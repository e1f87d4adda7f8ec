using UnityEngine;

// axis direction
public enum Direction {X, Y, Z, XY, YZ, XZ, XYZ};

// transform property
public enum TransformProperty {POSITION, ROTATION, SCALE};
