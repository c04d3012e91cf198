/*
 * Before each cull, replaces the camera's near clip plane with a horizontal plane through the
 * assigned transform.
 */
using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour {
	
		public Transform plane;
	
		public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane) {
	        Vector4 q = projection.inverse * new Vector4(
	            Mathf.Sign(clipPlane.x),
	            Mathf.Sign(clipPlane.y),
	            1.0f,
	            1.0f
	        );
	        // q is the clip-space corner opposite the plane, taken back to camera space; scaling
	        // the plane by 2 / dot(plane, q) sends q to the far plane.
	        Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
	        // third row = clip plane - fourth row
	        projection[2] = c.x - projection[3];
	        projection[6] = c.y - projection[7];
	        projection[10] = c.z - projection[11];
	        projection[14] = c.w - projection[15];
			return projection;
		}
	
		public void OnPreCull () {
			// Adjust clip plane to whatever plane we've been assigned.
			Matrix4x4 projection = camera.projectionMatrix;
			
			Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
			Vector3 projectionPlaneCameraSpace = worldToCamera.MultiplyPoint (plane.position);
			Vector3 normalCameraSpace = worldToCamera.MultiplyVector (-Vector3.up);
			normalCameraSpace.Normalize();
			Vector4 clipPlaneCameraSpace = normalCameraSpace;
			// The normal is world down, and w = -dot(n, p) makes the plane pass through the
			// transform's position.
			clipPlaneCameraSpace.w = -Vector3.Dot(normalCameraSpace, projectionPlaneCameraSpace);
			
			camera.projectionMatrix = CalculateObliqueMatrix (projection, clipPlaneCameraSpace);
		}
}
