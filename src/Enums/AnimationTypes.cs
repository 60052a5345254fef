/*
 * Animation states numbered one after another from zero.
 */
namespace Irrlicht.Net.Enums
{
	public enum AnimationTypes
	{
		Stand = 0,

		Run,

		Attack,

		PainA,

		PainB,

		PainC,

		Jump,

		Flip,

		Salute,

		Fallback,

		Wave,

		Point,

		CrouchStand,

		CrouchWalk,

		CrouchAttack,

		CrouchPain,

		CrouchDeath,

		DeathFallBack,

		DeathFallForward,

		DeathFallBackSlow,

		Boom,

		/// <summary>
		/// Equals 21, the number of states listed before it.
		/// </summary>
		Count
	}
}
