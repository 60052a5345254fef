namespace Irrlicht.Net.Scene {
	/// <summary>
	/// Kinds of scene node animator, in the engine's numbering.
	/// </summary>
	public enum NodeAnimatorTypes {
		FlyCircle = 0,
		FlyStraight,
		FollowSpline,
		Rotation,
		Texture,
		Deletion,
		CollisionResponse,
		CameraFPS,
		CameraMaya,
		Count,
		Unknown
	}
}
