/*
 * Holds the player's settings (language, volumes, sound and vibration switches, graphics quality)
 * and reads or writes them under one key in the local store. Both constructors set full volume,
 * sound on, vibration on and automatic graphics, which at once derives texture, shadow and
 * anti-aliasing levels from the device's hardware. RECOVERY_DATA returns a copy of the stored
 * settings or fresh defaults in the system language; SAVE_DATA replaces the stored copy with a
 * copy of the given object.
 */
using UnityEngine;

namespace Config
{
    public class ConfigurationData : SerializeMetadata
    {
        /// <summary>
        /// Public fields mirror the getter and setter pairs below; either path reads and writes the
        /// same values.
        /// </summary>
        public SystemLanguage language;
        public float soundFx;
        public float soundBackground;
        public bool disableSound, automaticGraphics;
        public TEXTURE_QUALITY textureQuality;
        public SHADOW_QUALITY shadowQuality;
        public byte antiAliasing;
        public bool vibrate;

        //Construtores--------
        public ConfigurationData() {
            this.language = SystemLanguage.English;
            this.setSoundFX(1f);
            this.setSoundBackground(1f);
            this.setDisableSound(false);
            // Turning automatic graphics on here runs calculateAG, so a new object already has
            // texture, shadow and anti-aliasing values set.
            this.setAutomaticGraphics(true);
            this.setVibrate(true);
        }

        public ConfigurationData(SystemLanguage lang) {
            this.language = lang;
            this.setSoundFX(1f);
            this.setSoundBackground(1f);
            this.setDisableSound(false);
            this.setAutomaticGraphics(true);
            this.setVibrate(true);
        }

        //Metodos estaticos
        public static ConfigurationData RECOVERY_DATA() {
            // A copy: the container keeps its own, so unsaved edits to what is returned stay out of it.
            ConfigurationData data = (ConfigurationData)SGBD.readObject<ConfigurationData>(CATEGORY_KEYS.Config, DataBaseKeys.SETTING_NAME_KEY)?.MemberwiseClone();

            // Null when nothing is stored, since the null-conditional skips the clone; the
            // defaults then use the device language rather than English.
            if (data == null)
            {
                data = new ConfigurationData(Application.systemLanguage);
            }
            
            return data;
        }

        public static void SAVE_DATA(ConfigurationData data)
        {
            // The settings are written locally only. saveDataNoAffectCloud keeps them out of cloud
            // saves. A copy replaces the stored one.
            SGBD.deleteKey(CATEGORY_KEYS.Config, DataBaseKeys.SETTING_NAME_KEY);
            SGBD.writeObject((ConfigurationData)data.MemberwiseClone(), CATEGORY_KEYS.Config, DataBaseKeys.SETTING_NAME_KEY, false);
            SGBD.saveDataNoAffectCloud();
        }

        //Metodos proprios
        public void setLanguage(SystemLanguage lang) {
            this.language = lang;
        }

        public SystemLanguage getLanguage() {
            return this.language;
        }

        public void setSoundFX(float volume) {
            this.soundFx = volume;
        }

        public float getSoundFX() {
            return soundFx;
        }

        public void setSoundBackground(float volume) {
            this.soundBackground = volume;
        }

        public float getSoundBackground() {
            return soundBackground;
        }

        public void setDisableSound(bool value) {
            this.disableSound = value;
        }

        public bool isDisableSound() {
            return this.disableSound;
        }

        public void setAutomaticGraphics(bool value) {
            this.automaticGraphics = value;
            // Only switching automatic on recomputes; switching it off leaves the last derived
            // qualities in place.
            if(this.automaticGraphics)//Calcula na definição de automatico
                calculateAG();//---->calcula a qualidade grafica de forma automatica
        }

        public bool isAutomaticGraphics() {
            return this.automaticGraphics;
        }

        public void setTextureQuality(TEXTURE_QUALITY quality) {
            this.textureQuality = quality;
        }

        public TEXTURE_QUALITY getTextureQuality() {
            return this.textureQuality;
        }

        public void setShadowQuality(SHADOW_QUALITY quality) {
            this.shadowQuality = quality;
        }

        public SHADOW_QUALITY getShadowQuality() {
            return this.shadowQuality;
        }

        public void setAntiAliasing(byte quality) {
            this.antiAliasing = quality;
        }

        public byte getAntiAliasing() {
            return this.antiAliasing;
        }

        public void setVibrate(bool value) {
            this.vibrate = value;
        }

        public bool isVibrate() {
            return this.vibrate;
        }

        //Metodos proprios----------
        private void calculateAG() {
            // Maps the hardware tier to fixed presets; anti-aliasing is 0 in every tier.
            PERFOMANCE_DEVICE pref = getPerfomanceDevice();

            switch (pref) { 
                case PERFOMANCE_DEVICE.High_Perfomance:
                    this.setTextureQuality(TEXTURE_QUALITY.High);
                    this.setShadowQuality(SHADOW_QUALITY.Medium);
                    this.setAntiAliasing(0);
                    break;
                case PERFOMANCE_DEVICE.Medium_Perfomance:
                    this.setTextureQuality(TEXTURE_QUALITY.Medium);
                    this.setShadowQuality(SHADOW_QUALITY.Low);
                    this.setAntiAliasing(0);
                    break;
                case PERFOMANCE_DEVICE.Low_Perfomance:
                    this.setTextureQuality(TEXTURE_QUALITY.Low);
                    this.setShadowQuality(SHADOW_QUALITY.Low);
                    this.setAntiAliasing(0);
                    break;
                case PERFOMANCE_DEVICE.Horrible_Perfomance:
                    this.setTextureQuality(TEXTURE_QUALITY.Low);
                    this.setShadowQuality(SHADOW_QUALITY.Disable);
                    this.setAntiAliasing(0);
                    break;
            }
        }

        private PERFOMANCE_DEVICE getPerfomanceDevice()
        {
            // Scores the device by summing points: CPU 0 to 8, graphics memory 2 or 4,
            // multithreaded graphics 0 or 3, shadow support 0 or 5, system memory 1, 3 or 6. The
            // range is 3 to 26.
            int idQuality = 0;

            int cpuCount = SystemInfo.processorCount;
            int gfkCount = SystemInfo.graphicsMemorySize;
            bool gfkMultiThread = SystemInfo.graphicsMultiThreaded;
            bool gfkdShadow = SystemInfo.supportsShadows;
            int sysMemory = SystemInfo.systemMemorySize;

            //verifica CPU
            if (cpuCount >= 4)
                idQuality += 8;
            else if (cpuCount == 3)
                idQuality += 6;
            else if (cpuCount == 2)
                idQuality += 4;

            // Unity reports graphics memory in megabytes, so the cutoff is 150 MB.
            if (gfkCount > 150)
                idQuality += 4;
            else
                idQuality += 2;

            if (gfkMultiThread)
                idQuality += 3;

            if (gfkdShadow)
                idQuality += 5;

            // System memory is also in megabytes.
            if (sysMemory >= 1700)//mais de 1.7GB
                idQuality += 6;
            else if(sysMemory > 512)
                idQuality += 3;
            else
                idQuality += 1;

            // Only the maximum score of 26 reaches High. Example: 2 cores (4) + 128 MB video (2) +
            // no multithreading (0) + shadows (5) + 1024 MB RAM (3) = 14, which is Low.
            if (idQuality >= 26)
                return PERFOMANCE_DEVICE.High_Perfomance;
            else if (idQuality >= 19)
                return PERFOMANCE_DEVICE.Medium_Perfomance;
            else if (idQuality >= 9)
                return PERFOMANCE_DEVICE.Low_Perfomance;
            else
                return PERFOMANCE_DEVICE.Horrible_Perfomance;
        }
    }
}
