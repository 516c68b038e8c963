using UnityEngine;

/// <summary>
/// Leaves pitch untouched, so this sound keeps playing through pause and time scale changes.
/// </summary>
public class ApplyVolumeSoundNoPaused : ApplyVolumeSound {

    protected override void Update()
    {
        processEffects();

        //Talvez possa mudar em tempo de execução, assim não podemso desconsiderar verificar isso.
        if (SettingsController.instance.isChange() || hasEffects)
        {
            calculateVolume();
        }
    }
}
