/// <summary>
/// This scene item lasts 20 by default, and its bind adds that duration to the defense timer and
/// applies the defense stat operation.
/// </summary>
public class DamageImmuneActionTutorial : ItemSceneBase {

    public override void initialize() {
        setDuration(20);
    }

    public override sbyte bind(SceneStats stats) {
        ////////// DEFESA E TEMPO
        stats.sumDefense_P_Duration(getDuration());
        return basicLessStatsOperation(0, ref DefaultCoeficientStats.defense, ref stats.P_defense);
    }

}
