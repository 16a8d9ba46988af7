/*
 * Caches the integer hashes of animator parameter names. Each hash is computed once, when the
 * class is first used, so callers can pass an int to the Animator setters instead of hashing a
 * string on every call. A hash only matches a parameter whose name has the same spelling and case.
 */
using UnityEngine;

namespace Harmony
{
    public static class AnimatorParameters
    {
    	public static readonly int isJumping = Animator.StringToHash("isJumping");
	    public static readonly int isWakingUp = Animator.StringToHash("isWakingUp");
	    public static readonly int isRunning = Animator.StringToHash("isRunning");
	    public static readonly int isDead = Animator.StringToHash("isDead");
	    public static readonly int active = Animator.StringToHash("active");
	    public static readonly int activated = Animator.StringToHash("activated");
        public static readonly int isMoving = Animator.StringToHash("isMoving");
        public static readonly int isClimbing = Animator.StringToHash("isClimbing");
	    public static readonly int inTheAir = Animator.StringToHash("inTheAir");
    }
}
