using UnityEngine;
using Unity.Mathematics;

public class ArmRenderSticker : MonoBehaviour
{
    [SerializeField] private BlockGrid blockSystems;
    [SerializeField] private BlockPlayer blockPlayer;
    [SerializeField] private float armSpread;
    [SerializeField] private float2 armStartPos;
    public enum Side
    {
        Right,
        Left
    }
    public Side armSide;

    private void Awake()
    {
        if (blockPlayer == null)
        {
            blockPlayer = GetComponentInParent<BlockPlayer>();
        }
    }
    void Start()
    {
        blockSystems = blockPlayer.blockGrid;

        int2 startBlockPos = blockSystems.startPos;
        // Arm sits armSpread plus one unit outside the start column on its own side, e.g. start x
        // 5 and spread 2 give 8 for Right and 2 for Left. Only x is set here; y keeps its
        // serialized value.
        armStartPos.x = armSide == Side.Right ? startBlockPos.x + armSpread + 1 : startBlockPos.x - armSpread - 1;

        transform.position = new Vector3(armStartPos.x, startBlockPos.y, 0);
    }

    void FixedUpdate()
    {
        int2 block = blockSystems.GetBlock(blockPlayer.GetActiveBlock());
        
        // Flips the row index against the grid height, e.g. height 10 and row 3 give 7.
        block.y = blockSystems.gridDimensions.y - block.y;

        //Center prep stage
        //Makie arms go up on center stage
        if(block.Equals(int2.zero))
        {
            // A zero result after the flip means column 0 at row index equal to the grid height;
            // the arm then aims at the far grid corner instead.
            block = blockSystems.gridDimensions;
        }

        // Points from the target block back to the arm's start.
        float2 dir = armStartPos - block;
        float distance = math.sqrt(Dot(dir, dir));
        //Stretch arm full block heigth to arm dampenerStretch from current position
        //Assumes arm length is one block
        transform.localScale = new Vector3(1, distance/2, 1);

        //atan2 gives us 0 rot towards x axis
        float angle = math.atan2(dir.y, dir.x) * Mathf.Rad2Deg;

        //Stretcher rotation texture is set 90 deg off, this rotates it back 90 degs
        angle = armSide == Side.Right ? -angle + 90 : -angle + 90;

        transform.rotation = Quaternion.Euler(0, 0, angle);
    }

    private float Dot(float2 a, float2 b)
    {
        return a.x * b.x + a.y * b.y;
    }
}
