/*
 * Base class for item effects, plus the default coefficient values they compare against. Each
 * subclass sets its duration in initialize, writes into SceneStats in bind and returns one of the
 * sbyte codes below. The protected helpers either write a coefficient or report whether a new
 * value would beat one already held. decAndIsFinalize counts the duration down, while persist is
 * only stored and read back.
 */
using System;
using UnityEngine;

public static class DefaultCoeficientStats
{

    /// <summary>
    /// Life's default is 0 while the multiplier values start at 1. The helpers below treat a stats
    /// field equal to its value here as free to overwrite.
    /// </summary>
    public static float life = 0;
    public static float gold = 1f, score = 1f, damage = 1f, defense = 1f, velocity = 1f, barrierReconstructionVelocity = 1f;

    public static bool infinityBullets = false, superGunPotentiator = false, hiperGunPotentiator = false,
        damageImmune = false, structuralEngineering = false;
}

public abstract class ItemSceneBase
{

    public abstract sbyte bind(SceneStats stats);

    /// <summary>
    /// These are the status codes returned by bind. OK_APPLY is 0, the same value EmptyAction
    /// returns as a literal.
    /// </summary>
    public static readonly sbyte SMALLER_DO_NOTHING = -1;
    public static readonly sbyte BIGGER_RE_INDEX = 1;
    public static readonly sbyte OK_APPLY_WITHOUT_COEFICIENTS_AND_VALIDATIONS = 2;
    public static readonly sbyte OK_APPLY = 0;
    public static readonly sbyte DO_NOTHING = -10;

    private float duration;
    private bool persist = false;

    /// <summary>
    /// Subclasses override this without calling it and set their own duration instead; those that
    /// don't override it keep 0.
    /// </summary>
    public virtual void initialize()
    {
        duration = 0;
    }

    public float getDuration()
    {
        return duration;
    }

    public void setDuration(float duration)
    {
        this.duration = duration;
    }

    /// <summary>
    /// Subtracts and reports whether time ran out. A duration of 10 reduced by 0.5 per call ends on
    /// the 20th call, and the value can go below 0.
    /// </summary>
    public bool decAndIsFinalize(float dec)
    {
        duration -= dec;
        return duration <= 0;
    }

    public void setPersist(bool p)
    {
        persist = p;
    }

    public bool getPersist()
    {
        return persist;
    }

    protected sbyte basicGreaterStatsOperation(float cfValue, ref float dfCoeficient, ref float coeficient)
    {
        // A held non-default value is never overwritten here. The caller only learns whether
        // cfValue is greater (BIGGER_RE_INDEX) or not (SMALLER_DO_NOTHING); an equal value counts
        // as not greater.
        if (coeficient != dfCoeficient)
        {
            if (cfValue > coeficient)
            {
                return BIGGER_RE_INDEX;
            }
            else
            {
                return SMALLER_DO_NOTHING;
            }
        }
        else
        {
            // caso o coeficiente esteja no valor padrao, apenas aplica e nao faz a re-indexacao
            coeficient = cfValue;
            return OK_APPLY;
        }
    }

    protected sbyte basicLessStatsOperation(float cfValue, ref float dfCoeficient, ref float coeficient)
    {
        // Mirror of the greater test, where the smaller value wins, as the defense items use it.
        if (coeficient != dfCoeficient)
        {
            if (cfValue < coeficient)
            {
                return BIGGER_RE_INDEX;
            }
            else
            {
                return SMALLER_DO_NOTHING;
            }
        }
        else
        {
            // caso o coeficiente esteja no valor padrao, apenas aplica e nao faz a re-indexacao
            coeficient = cfValue;
            return OK_APPLY;
        }
    }

    protected sbyte basicBoolStatsOperation(ref bool dfCoeficient, ref bool coeficient)
    {
        if (dfCoeficient != coeficient)
        {
            return SMALLER_DO_NOTHING;
        }
        else
        {
            // With the stats field at its default, it is flipped to the opposite (false becomes
            // true). A second call then finds it non-default and returns SMALLER_DO_NOTHING.
            coeficient = !dfCoeficient;
            return OK_APPLY;
        }
    }

    public virtual void beforeRunning() { }

    public string toString()
    {
        return "Action=" + this.GetType().ToString() + " - duration=" + duration + " - persit=" + persist;
    }
}
