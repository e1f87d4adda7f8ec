using UnityEngine;

// axid direction
public enum Direction {X, Y, Z, XY, YZ, XZ, XYZ};

// transform property
public enum TransformProperty {POSITION, ROTATION, SCALE};
