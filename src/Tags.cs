/// <summary>
/// Holds two eTAG member names as strings, assigned once in the static constructor.
/// </summary>
public class Tags {
    public static readonly string PLAYER;
    public static readonly string VOXEL_OBJECT;

    static Tags() {
        Tags.PLAYER = eTAG.Player.ToString();
        Tags.VOXEL_OBJECT = eTAG.VoxelObject.ToString();
    }
}
