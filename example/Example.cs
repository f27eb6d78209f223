// Plays Unity's part for one cat. Each argument is a physics step: "x,y" puts the active block at (x, y), "ux,y"
// the ultimate pointer, in the Ulitmate state. Prints each arm's position, scale y and angle, then the lock's.
using System;
using System.Globalization;
using UnityEngine;
using Unity.Mathematics;

public class Example
{
    public static void Main(string[] args)
    {
        // Invariant culture makes float.Parse and the 0.## formats use a dot as the decimal point.
        // This keeps the comma between x and y unambiguous and the printed text the same in any
        // locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        BlockPlayer player = new GameObject().AddComponent<BlockPlayer>();
        player.blockGrid = new GameObject().AddComponent<BlockGrid>();
        player.blockGrid.gridDimensions = new int2(10, 20);
        player.blockGrid.startPos = new int2(5, 18);
        player.activeBlock = new Transform();
        // Puts each script on its own child of the player, so GetComponentInParent called from
        // that script walks up to the player's components.
        T Add<T>() where T : MonoBehaviour, new()
        {
            GameObject child = new GameObject();
            child.transform.parent = player.transform;
            return child.AddComponent<T>();
        }
        // Only left sets armSide, so right keeps the enum's default value.
        ArmRenderSticker left = Add<ArmRenderSticker>(), right = Add<ArmRenderSticker>();
        left.armSide = ArmRenderSticker.Side.Left;
        CatArmDampedLock armLock = Add<CatArmDampedLock>();
        // Calls a method by name on the three scripts in the order left, right, lock, standing in
        // for the engine's calls.
        void Send(string methodName) => Array.ForEach(new MonoBehaviour[] { left, right, armLock }, s => s.SendMessage(methodName));
        string Xy(Vector3 v) => $"{v.x:0.##},{v.y:0.##}";
        string Arm(Transform arm) => $"{Xy(arm.position)} {arm.localScale.y:0.##} {arm.rotation.eulerAngles.z:0.##}";
        Send("Awake");
        Send("Start");
        foreach (string arg in args)
        {
            // For example, "u2,3" loses its u and parses to [2, 3]. An argument with fewer than
            // two numbers makes xy[1] throw.
            float[] xy = Array.ConvertAll(arg.TrimStart('u').Split(','), float.Parse);
            bool ultimate = arg[0] == 'u';
            // Each ultimate step makes a new pointer, and later normal steps keep it, so
            // ToUltimatePointer is false only until the first u step.
            if (ultimate) { player.ultimatePointer = new Transform(); }
            (ultimate ? player.ultimatePointer : player.activeBlock).position = new Vector3(xy[0], xy[1], 0);
            player.playerState = ultimate ? BlockPlayer.BlockPlayerState.Ulitmate : BlockPlayer.BlockPlayerState.NormalBlock;
            Send("FixedUpdate");
            Console.WriteLine($"{arg}: left {Arm(left.transform)} right {Arm(right.transform)} lock {Xy(armLock.transform.position)}");
        }
    }
}
