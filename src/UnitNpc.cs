/*
 * NPC unit that faces the world origin at start and keeps its label at a fixed tilt every frame.
 */
using UnityEngine;

public class UnitNpc : BaseUnit {

    public TextMesh text;

    protected override void Start() {
        base.Start();
        cachedTransform.LookAt(Vector3.zero);
    }

    protected override void Update() {
        text.transform.rotation = Quaternion.identity;
        text.transform.Rotate(Vector3.left, -35f);
    }
}
