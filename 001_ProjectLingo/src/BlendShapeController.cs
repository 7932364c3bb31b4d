using System;
using UnityEngine;

[Serializable]
public class BlendShapeData
{
    public string name;

    [Range(0f, 100f)]
    public float weight;
}

[ExecuteAlways]
public class BlendShapeController : MonoBehaviour
{
    public SkinnedMeshRenderer skinnedMeshRenderer;
    public BlendShapeData[] blendShapes;

    // Per shape, the weight this controller last set and the weight it added its modifier to.
    private float[] m_SetWeights = new float[0];
    private float[] m_BaseWeights = new float[0];

    void OnValidate()
    {
        // Runs in the editor on inspector edits, so the array follows the mesh's blend shape
        // count.
        SyncBlendShapes();
    }

    void LateUpdate()
    {
        if (skinnedMeshRenderer == null || blendShapes == null)
            return;

        if (m_SetWeights.Length != blendShapes.Length)
        {
            Array.Resize(ref m_SetWeights, blendShapes.Length);
            Array.Resize(ref m_BaseWeights, blendShapes.Length);
        }

        // Index i is used directly as the mesh blend shape index, so entries must stay in mesh
        // order.
        for (int i = 0; i < blendShapes.Length; i++)
        {
            float existingWeight = skinnedMeshRenderer.GetBlendShapeWeight(i);
            // A weight that nothing rewrote since this controller set it still holds the last
            // modifier, so the modifier is added to the weight it was added to then.
            if (existingWeight == m_SetWeights[i])
                existingWeight = m_BaseWeights[i];
            float modifier = blendShapes[i].weight;

            // Adds to whatever weight is already on the renderer this frame and clamps to 0..100,
            // e.g. 80 + 30 gives 100.
            float finalWeight = Mathf.Clamp(existingWeight + modifier, 0f, 100f);
            skinnedMeshRenderer.SetBlendShapeWeight(i, finalWeight);
            m_BaseWeights[i] = existingWeight;
            m_SetWeights[i] = finalWeight;
        }
    }

    private void SyncBlendShapes()
    {
        if (skinnedMeshRenderer == null || skinnedMeshRenderer.sharedMesh == null)
            return;

        Mesh mesh = skinnedMeshRenderer.sharedMesh;
        int count = mesh.blendShapeCount;

        // Only rebuild if the array is wrong size
        if (blendShapes == null || blendShapes.Length != count)
        {
            blendShapes = new BlendShapeData[count];
            for (int i = 0; i < count; i++)
            {
                blendShapes[i] = new BlendShapeData
                {
                    name = mesh.GetBlendShapeName(i),
                    weight = skinnedMeshRenderer.GetBlendShapeWeight(i)
                };
            }
        }
    }

}
