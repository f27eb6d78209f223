/*
 * Maps world positions to grid cells and back, with rows counted down from the top. With
 * gridDimensions.y 20, world (6, 14) is cell (6, 6), and cell (6, 6) maps back to world (6, 14,
 * 0).
 */
using UnityEngine;
using Unity.Mathematics;

public class BlockGrid : MonoBehaviour
{
    public int2 gridDimensions;
    public int2 startPos;

    //Matrix space rows count down from the top
    public int2 GetBlock(Transform block)
    {
        // The int casts truncate toward zero, so world x 5.9 falls in column 5.
        return new int2((int)block.position.x, gridDimensions.y - (int)block.position.y);
    }

    public Vector3 MatrixSpaceToWorldSpace(Vector2 matrixPos)
    {
        return new Vector3(matrixPos.x, gridDimensions.y - matrixPos.y, 0);
    }
}
