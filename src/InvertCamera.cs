using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class InvertCamera : MonoBehaviour {
    private Vector3 scalingVector3 = new Vector3(1, 1, 1);
    public bool isRightHanded = true;

    /// <summary>
    /// Wipes the projection matrix, then sets the projection matrix
    /// to a scaled projection matrix based on the current camera state.
    /// Called once per frame before the Camera renders.
    /// </summary>
    void OnPreCull()
    {
        // Both matrices are reset every frame so the scale is applied to a fresh projection and
        // does not compound from frame to frame.
        this.GetComponent<Camera>().ResetWorldToCameraMatrix();
        this.GetComponent<Camera>().ResetProjectionMatrix();
        // A scale of -1 on x mirrors the image from left to right.
        this.GetComponent<Camera>().projectionMatrix = this.GetComponent<Camera>().projectionMatrix * Matrix4x4.Scale(scalingVector3);
    }

    /// <summary>
    /// Inverts culling if the camera is not right handed.
    /// Called before camera rendering.
    /// </summary>
    void OnPreRender()
    {
        // Mirroring reverses triangle winding, so culling is inverted exactly when the projection
        // is mirrored, to keep front faces visible.
        GL.invertCulling = scalingVector3.x < 0;
    }

    /// <summary>
    /// Restores normal culling. Called after camera rendering.
    /// </summary>
    void OnPostRender()
    {
        // GL.invertCulling is global state, so it is cleared here to keep other cameras rendering
        // normally.
        GL.invertCulling = false;
    }

    public void switchCamera(bool isRightHanded){
        this.isRightHanded= isRightHanded;
        if (isRightHanded) {
            this.scalingVector3 = new Vector3(1,1,1);
        } else {
            this.scalingVector3 = new Vector3(-1,1,1);
        }
    }
}
