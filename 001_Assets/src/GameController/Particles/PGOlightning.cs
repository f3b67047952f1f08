/*
 * Draws a lightning bolt between two board cells from pooled chain segments. Place can clamp both
 * cells to the board area, then fires at once or schedules one delayed coroutine per bolt, and
 * condFunc is checked when the bolt fires. Firing passes named PGOargs to the inherited Place. The
 * Create override turns them into NofChains world points, jitters any inner points, and hands each
 * neighbouring pair to PGOlightningChain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Name-value pair that carries loosely typed arguments to the Create override; New is shorthand
/// for the constructor.
/// </summary>
public class PGOargs
    {
        public string Name;
        public object Value;

        public PGOargs( string name, object value )
        {
            Name = name;
            Value = value;
        }

        public static PGOargs New( string key, object value )
        {
            return new PGOargs(key, value);
        }
    }

public class PGOlightning : PGO
{
    /// <summary>
    /// Points per bolt, ends included; with 2 there are no inner points and one segment is drawn.
    /// </summary>
    public static readonly int NofChains = 2;
    public static PGOlightning Instance { get; protected set; }

    void Awake() { if (Instance == null) Instance = this; }

    protected override GameObject Create(object action, List<PGOargs> args)
    {
        // pos1, pos2, time and color must all be present, since Find returns null for a missing
        // name and reading Value then throws; time must hold a boxed float.
        var pos1 = args.Find(e => e.Name == "pos1").Value as GamePosition;
        var pos2 = args.Find(e => e.Name == "pos2").Value as GamePosition;
        var time = (float)args.Find(e => e.Name == "time").Value;
        var color = args.Find(e => e.Name == "color").Value as CandyColor?;
        
        var wpos1 = GameField.CalcWorldPosition(pos1, -10f);
        var wpos2 = GameField.CalcWorldPosition(pos2, -10f);

        var chainPos = new List<Vector3>(NofChains);
        for (var i = 0; i < NofChains; i++)
        {
            chainPos.Add(new Vector3());
        }

        var dLen = (wpos2 - wpos1) / (NofChains - 1);
        var angle = Mathf.Asin((wpos2 - wpos1).x / (wpos2 - wpos1).magnitude);

        chainPos[0] = wpos1;
        for (var i = 1; i < (NofChains - 1); i++)
        {
            var deltaNormal = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
            // Each inner point advances 0.5 to 1.5 steps with a sideways offset in [-5, 5]. The
            // offset is reversed if the point ends up more than 5 units from the straight line.
            deltaNormal *= ((UnityEngine.Random.value - 0.5f) * 10f);
            var deltaPrev = dLen*(UnityEngine.Random.value + 0.5f);
            var delta = deltaPrev + deltaNormal;
            var pos = chainPos[i-1] + delta;
            var distance = Vector3.Cross(pos - wpos1, wpos2 - wpos1).magnitude / (wpos2 - wpos1).magnitude;
            if (distance > 5f)
            {
                pos -= 2 * deltaNormal;
            }
            chainPos[i] = pos;
        }
        chainPos[NofChains - 1] = wpos2;

        for (var i = 0; i < NofChains-1; i++)
        {
            PGOlightningChain.PlaceIt(chainPos[i], chainPos[i+1], time, Utils.RandomElement(ParticleManager.Instance.LightningMaterials), color);
        }
        
        // Returns null because the visible parts are separate PGOlightningChain objects.
        return null;
    }

    // EXTERNAL USAGE
    public static void PlaceIt(GamePosition pos1, GamePosition pos2, float time, int number = 1, float delay = 0.1f, bool exact = false, CandyColor? color = null, System.Func<bool> condFunc = null)
    {
        Instance.Place(pos1, pos2, time, number, delay, exact, color, condFunc);
    }

    // ADVANCED USAGE
    public void Place(GamePosition pos1, GamePosition pos2, float time, int number = 1, float delay = 0f, bool exact = false, CandyColor? color = null, System.Func<bool> condFunc = null)
    {
        if (!exact)
        {
            int left = 1;
            int width = 9;
            // A bottom row of -1000 counts as unset and falls back to row 1. Cells are clamped to
            // a 9 by 9 area widened by one cell on each side, e.g. down 5 allows y 4 to 14 and x 0
            // to 10.
            int down = CameraManager.CurrentBottomLeft.y == -1000 ? left : CameraManager.CurrentBottomLeft.y;
            int height = down + 9 - 1;

            Func<int, int, int, int> clamp = (x, min, max) => x < min ? min : x > max ? max : x;

            pos1 = new GamePosition(clamp(pos1.x, left - 1, width + 1), clamp(pos1.y, down - 1, height + 1));
            pos2 = new GamePosition(clamp(pos2.x, left - 1, width + 1), clamp(pos2.y, down - 1, height + 1));
        }
        
        if (delay > 0)
        {
            // One delay serves every bolt: up to 10% shorter than requested but at least 0.1
            // seconds, e.g. 0.5 gives 0.45 to 0.5.
            var myDelay = delay - UnityEngine.Random.value*delay*0.1f;
            for (var i = 0; i < number; i++)
                StartCoroutine(Wait(pos1, pos2, time, myDelay < 0.1f ? 0.1f : myDelay, exact, color, condFunc));
        }
        else if (condFunc == null || condFunc())
        {
            // With no delay, number is ignored and at most one bolt is drawn.
            Place(null, new List<PGOargs>() { PGOargs.New("pos1", pos1), PGOargs.New("pos2", pos2), PGOargs.New("time", time), PGOargs.New("color", color) });
        }
    }

    private System.Collections.IEnumerator Wait(GamePosition pos1, GamePosition pos2, float time, float delay, bool exact, CandyColor? color, Func<bool> condFunc)
    {
        yield return new WaitForSeconds(delay);
        // Re-enters with zero delay and number 1, so each coroutine draws one bolt; the cells are
        // already clamped, and clamping again leaves them unchanged.
        Place(pos1, pos2, time, 1, 0f, exact, color, condFunc);
    }
}
