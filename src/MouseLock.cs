using UnityEngine;

using System;

/// <summary>
/// Chooses which axes MouseLock turns. Only MouseXAndY reads the mouse axes; the others read touch
/// 0.
/// </summary>
public enum RotationAxes
{
    MouseXAndY = 0,
    MouseX = 1,
    MouseY = 2
}

[System.Serializable]
public class MouseLock : MonoBehaviour
{

    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 0.5F;
    public float sensitivityY = 0.5F;

    public float minimumX = -360F;
    public float maximumX = 360F;

    public float minimumY = -20F;
    public float maximumY = 20F;

    public float rotationX = 0F;
    public float rotationY = 0F;

    public Quaternion originalRotation;
    public PlayerRotation SPlayerRotation;
    Rect rectRotate;
    public virtual void Update()
    {
        // Turning happens only when the game isn't paused, the pointer is inside rectRotate and
        // the primary button is held; the single axes also need a touch to read.
        if (!SPlayerRotation.isPause && rectRotate.Contains(Input.mousePosition) && Input.GetMouseButton(0) && (axes == RotationAxes.MouseXAndY || Input.touchCount > 0))
        {
            if (axes == RotationAxes.MouseXAndY)
            {
                    rotationX += Input.GetAxis("Mouse X")*sensitivityX;
                    rotationY += Input.GetAxis("Mouse Y")*sensitivityY;

                    rotationX = ClampAngle(rotationX, minimumX, maximumX);
                    rotationY = ClampAngle(rotationY, minimumY, maximumY);

                    Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                    Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                    // Yaw is applied before pitch, both on top of the rotation captured in Start.
                    transform.localRotation = originalRotation * xQuaternion * yQuaternion;
            }
            else if (axes == RotationAxes.MouseX)
            {
                rotationX += Input.GetTouch(0).deltaPosition.x * sensitivityX;
                rotationX = ClampAngle(rotationX , minimumX, maximumX);

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                transform.localRotation = originalRotation * xQuaternion;
            }
            else
            {
                rotationY += Input.GetTouch(0).deltaPosition.y * sensitivityY;
                rotationY = ClampAngle(rotationY, minimumY, maximumY);

                Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                transform.localRotation = originalRotation * yQuaternion;
            }
        }
    }

    public virtual void Start()
    {
        // Built from Screen size once the screen is ready (Unity refuses it in a constructor). The
        // drag area leaves out the right 15% of the screen width.
        rectRotate = new Rect(0, 0, Screen.width - Screen.width * 0.15f, Screen.height);
        // Make the rigid body not change rotation
        if (rigidbody)
            rigidbody.freezeRotation = true;
        // Later rotations are relative to this, so the object's starting orientation is kept.
        originalRotation = transform.localRotation;
    }

    /// <summary>
    /// Wraps by one turn, then clamps. For example, -370 becomes -10, which stays inside -20..20,
    /// while 30 is clamped to 20.
    /// </summary>
    public virtual float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
