/*
 * Holds a scene-initialized flag plus terrain detail, tree and level-of-detail values, with no
 * behaviour.
 */
using UnityEngine;

public class SceneSettings {
	public bool sceneInitialized;
	public float detailObjectDistance;
	public float detailObjectDensity;
	public float treeDistance;
	public float nearTerrainPixelError;
	public float terrainTreesBillboardStart;
	public int maxMeshTrees;
	public int heightmapMaximumLOD;
}
