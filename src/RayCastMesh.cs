/*
 * Fades VoxelMesh objects to a partial alpha while they are inside this trigger volume, and back
 * to opaque when they leave. Only meshes in render queue 3000 or above whose canBullet is false
 * are faded, and mCastList holds those currently inside.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RayCastMesh : MonoBehaviour
{
    [Range(0, 1)]
    public float targetAlpha = 0.4f;

    public List<VoxelMesh> mCastList = new List<VoxelMesh>();

    public void OnTriggerEnter(Collider other)
    {
        VoxelMesh mesh = other.GetComponent<VoxelMesh>();
        if (null == mesh)
        {
            return;
        }

        // 3000 is where Unity's Transparent queue starts; meshes drawn earlier are left alone.
        if (mesh.renderQueue < 3000)
        {
            return;
        }

        if (mesh.canBullet)
        {
            return;
        }

        StopCoroutine(coSmoothAlpha(mesh, targetAlpha, 1.0f));
        StartCoroutine(coSmoothAlpha(mesh, 1.0f, targetAlpha));

        mCastList.Add(mesh);
    }

    public void OnTriggerExit(Collider other)
    {
        VoxelMesh mesh = other.GetComponent<VoxelMesh>();
        if (null == mesh)
        {
            return;
        }

        if (mesh.renderQueue < 3000)
        {
            return;
        }

        if (mesh.canBullet)
        {
            return;
        }

        StopCoroutine(coSmoothAlpha(mesh, 1.0f, targetAlpha));
        StartCoroutine(coSmoothAlpha(mesh, targetAlpha, 1.0f));

        mCastList.Remove(mesh);
    }

    private void SetAlpha(VoxelMesh mesh, float alpha)
    {
        Material mat = mesh.meshRenderer.material;
        if (null == mat)
        {
            return;
        }

        Color color = mat.GetColor("_Color");
        color.a = alpha;
        mat.SetColor("_Color", color);
    }

    /// <summary>
    /// Waits one frame, then raises elapsed by five times the frame time on each frame, so a fade
    /// lasts about 0.2 seconds. At 60 frames per second that is about 12 steps along the straight
    /// line from begin to end.
    /// </summary>
    private IEnumerator coSmoothAlpha(VoxelMesh mesh, float begin, float end)
    {
        yield return null;

        // Reading material gives this renderer its own copy, so only this mesh changes.
        Material mat = mesh.meshRenderer.material;
        if (null == mat)
        {
            yield break;
        }
        const float kMAX = 1.0f;
        float elapsed = 0;
        Color color = mat.GetColor("_Color");
        while (elapsed < kMAX)
        {
            elapsed += Time.deltaTime * 5.0f;
            color.a = begin + (end - begin) * elapsed;
            mat.SetColor("_Color", color);
            yield return null;
        }
    }
}
