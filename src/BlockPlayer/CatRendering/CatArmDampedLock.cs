/*
 * Moves this transform to where the cat arm should sit: the server picks the spot and every client
 * applies it. On start the server sends the grid's start position, then each fixed tick it picks a
 * target from the player's state and sends it through the same client call. The grid reference is
 * set only on the server in Start, and later ticks rely on that.
 */
using Unity.Mathematics;
using Unity.Netcode;
using UnityEngine;


public class CatArmDampedLock : NetworkBehaviour
{
    [SerializeField] private Transform lockPosition;
    [SerializeField] private BlockGrid blockSystems;
    [SerializeField] private BlockPlayer blockPlayer;

    private void Awake()
    {
        //May give error if not from blockplayer, only lower child
        if (blockPlayer == null)
        {
            blockPlayer = GetComponentInParent<BlockPlayer>();
        }
    }
    void Start()
    {
        if (IsServer)
        {
            blockSystems = blockPlayer.blockGrid;

            int2 latteStartPos = blockSystems.startPos;
            SetInitialPosClientRpc(new Vector3(latteStartPos.x, latteStartPos.y, 0));
        }

    }

    [ClientRpc]
    private void SetInitialPosClientRpc(Vector3 startPos)
    {
        transform.position = new Vector3(startPos.x, startPos.y, startPos.z);
    }

    void FixedUpdate()
    {
        if (!IsServer) { return; }
        
        // States other than these two cases send nothing, so the arm stays where it last was.
        switch (blockPlayer.playerState)
        {
            case BlockPlayer.BlockPlayerState.NormalBlock:
                GetArmBlockServerRpc();
                break;
            case BlockPlayer.BlockPlayerState.Ulitmate:
                        
                UpdateArmsToUltimateServerRpc();
                break;
        }
    }

    [ServerRpc(RequireOwnership = false)]
    private void UpdateArmsToUltimateServerRpc()
    {
        //Doesnt update if not allowed
        if (!blockPlayer.ToUltimatePointer()) { return; }

        Vector3 pointerPos = blockPlayer.GetUltimatePointer();

        SetInitialPosClientRpc(pointerPos);
    }

    [ServerRpc(RequireOwnership = false)]
    private void GetArmBlockServerRpc()
    {
        int2 block = blockSystems.GetBlock(blockPlayer.GetActiveBlock());
        int2 dim = blockSystems.gridDimensions;
        Vector3 pos;

        //Cant get blocks that are borders
        //Go to first block row home
        if (block.x < 1 || block.y < 1 || block.x > dim.x - 2 || block.y > dim.y - 2)
        {
            // A block outside 1 to size minus 2 on either axis sends the arm to the middle column
            // at the row equal to the grid height; for example, a width of 9 gives column 4 by
            // integer division.
            pos = blockSystems.MatrixSpaceToWorldSpace(new Vector2(blockSystems.gridDimensions.x / 2, blockSystems.gridDimensions.y));
        }
        else
        {
            pos = blockSystems.MatrixSpaceToWorldSpace(new Vector2(block.x, block.y));
        }

        // Only x and y are sent; the Vector2 converts back to a Vector3 with z set to 0.
        SetInitialPosClientRpc(new Vector2(pos.x,pos.y));
    }
}
