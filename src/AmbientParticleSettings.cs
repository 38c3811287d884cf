/*
 * Holds size and emission ranges as min and max float pairs, with no behaviour.
 */
using UnityEngine;

class AmbientParticleSettings
{
	public float minSize;
	public float maxSize;
	public float minEmission;
	public float maxEmission;
}
