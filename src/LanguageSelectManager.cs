/*
 * Tracks the chosen language through a toggle index; languageToggle and language are parallel
 * arrays, so one index maps a toggle to its language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSelectManager : MonoBehaviour {

    public Toggle[] languageToggle;
    public SystemLanguage[] language;//tabela com de para a traducao.

    private int indexSelect = 0;

	
    public void selectLanguage(int index) {
        // Toggle callbacks also fire on switching off; only the toggle that ends up on changes the
        // selection.
        if (languageToggle[index].isOn)
        {
            this.indexSelect = index;
        }
    }

    public SystemLanguage getLanguage() {
        return this.language[indexSelect];
    }

    public void setLanguage(SystemLanguage lang) {
        this.disableAll();

        // If lang is not listed, every toggle stays off and the previous index is kept.
        for (int i = 0; i < language.Length; i++) {
            if (language[i] == lang) {
                this.indexSelect = i;
                this.languageToggle[indexSelect].isOn = true;
                break;
            }
        }
    }

    //Metodos auxiliares
    private void disableAll() {
        foreach (Toggle t in this.languageToggle)
        {
            t.isOn = false;
        }
    }
}
