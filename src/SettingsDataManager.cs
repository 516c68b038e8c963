using UnityEngine;
using Config;

/// <summary>
/// Keeps the settings being edited. Changes stay in memory until saveData is called.
/// </summary>
public class SettingsDataManager:MonoBehaviour {

    public static SettingsDataManager reference;
    private ConfigurationData data;

    private void Awake()
    {
        reference = this;
        data = ConfigurationData.RECOVERY_DATA();
    }

    /// <summary>
    /// Salva as alterações locais na base do sistema
    /// </summary>
    public void saveData() {
        ConfigurationData.SAVE_DATA(data);
    }

    /// <summary>
    /// Recupera configuração atual da base do sistema
    /// </summary>
    public ConfigurationData getData() {
        return this.data;
    }
    
    /// <summary>
    /// Retorna a configuração aos dados padrões do banco (não salva, apenas altera as variaveis locais da classe)
    /// </summary>
    public void resetData() {
        // Reloads the last saved settings, or device defaults if none exist, and discards any
        // unsaved edits.
        data = ConfigurationData.RECOVERY_DATA();
    }
}
