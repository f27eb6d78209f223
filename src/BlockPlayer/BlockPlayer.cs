using UnityEngine;

public class BlockPlayer : MonoBehaviour
{
    public enum BlockPlayerState
    {
        NormalBlock,
        Ulitmate
    }
    public BlockPlayerState playerState;
    public BlockGrid blockGrid;
    public Transform activeBlock;
    public Transform ultimatePointer;

    public Transform GetActiveBlock()
    {
        return activeBlock;
    }

    //Arms may only go to the pointer once it is placed
    public bool ToUltimatePointer()
    {
        return ultimatePointer != null;
    }

    public Vector3 GetUltimatePointer()
    {
        // Throws on a null pointer, so check ToUltimatePointer first.
        return ultimatePointer.position;
    }
}
