/*
 * Applies saved configuration to Unity's global graphics settings. Shadow quality selects the
 * quality level whose name matches it, the anti-aliasing byte maps to no MSAA or 2x, and texture
 * quality sets the texture mip limit and the full-screen resolution. MAX_SCREEN_WIDTH and
 * MAX_SCREEN_HEIGHT must be set beforehand. Widths above LIMIT_WIDTH are scaled down
 * proportionally, and the scaled size is written back into both fields.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class GRAPHICS_SETTINGS_CHANGE
{
	public static int MAX_SCREEN_WIDTH;
	public static int MAX_SCREEN_HEIGHT;
	
	public static int LIMIT_WIDTH = 1920;
	
	static private readonly float LOW_TEXTURE = 0.8f;
	static private readonly float MEDIUM_TEXTURE = 0.9f;
	
	static private readonly string DISABLE_QUALITY = "Disable";
	static private readonly string LOW_QUALITY = "Low";
	static private readonly string MEDIUM_QUALITY = "Medium";
	static private readonly string HIGH_QUALITY  = "High";

	public static void APPLY_GRAPHICS_SETTINGS()
	{
		Config.ConfigurationData json = Config.ConfigurationData.RECOVERY_DATA();
		byte antiAliasing = json.getAntiAliasing();
		Config.SHADOW_QUALITY shadowQuality = json.getShadowQuality ();
		Config.TEXTURE_QUALITY textureQuality = json.getTextureQuality ();
		
		string[] qualiteLevelNames = QualitySettings.names;

		string qualityId = DISABLE_QUALITY;

		switch (shadowQuality) {
		case Config.SHADOW_QUALITY.Disable:
			qualityId = DISABLE_QUALITY;
		break;
		case Config.SHADOW_QUALITY.Low:
			qualityId = LOW_QUALITY;
		break;
		case Config.SHADOW_QUALITY.Medium:
			qualityId = MEDIUM_QUALITY;
		break;
		case Config.SHADOW_QUALITY.High:
			qualityId = HIGH_QUALITY;
		break;
		}

		// If no name matches, the quality level stays as it was; with no break, the last matching
		// name wins.
		for (int i = 0; i < qualiteLevelNames.Length; i++) {
			if(qualiteLevelNames[i] == qualityId){
				QualitySettings.SetQualityLevel(i);
			}
		}

		// Values other than 0 and 1 leave anti-aliasing unchanged.
		switch (antiAliasing) {
		case 0:
			QualitySettings.antiAliasing = 0;
		break;
		case 1:
			QualitySettings.antiAliasing = 2;
		break;
		}

		if (MAX_SCREEN_WIDTH > LIMIT_WIDTH) {
			// Example: 2560x1440 gives a proportion of 0.75, so the resolution becomes 1920x1080.
			float proportion = (float)LIMIT_WIDTH / MAX_SCREEN_WIDTH;

			int width = (int)(MAX_SCREEN_WIDTH * proportion);
			int height = (int)(MAX_SCREEN_HEIGHT * proportion);

			Screen.SetResolution (width, height, true);

			MAX_SCREEN_WIDTH = width;
			MAX_SCREEN_HEIGHT = height;
		}

		Resolution res = Screen.currentResolution;

		switch (textureQuality) {
			case Config.TEXTURE_QUALITY.Low:
				// A limit of 1 drops the largest mip level, so textures render at half size.
				QualitySettings.masterTextureLimit = 1;

				// Low also renders at 80% of the stored size, so 1920x1080 becomes 1536x864.
				res.width = (int) (MAX_SCREEN_WIDTH * LOW_TEXTURE);
				res.height = (int) (MAX_SCREEN_HEIGHT * LOW_TEXTURE);

				Screen.SetResolution (res.width, res.height, true);
			break;
			case Config.TEXTURE_QUALITY.Medium:
				QualitySettings.masterTextureLimit = 1;

				res.width = (int) MAX_SCREEN_WIDTH;
				res.height = (int) MAX_SCREEN_HEIGHT;

				Screen.SetResolution (res.width, res.height, true);
			break;
			case Config.TEXTURE_QUALITY.High:
				QualitySettings.masterTextureLimit = 0;
				
				res.width = (int) MAX_SCREEN_WIDTH;
				res.height = (int) MAX_SCREEN_HEIGHT;
				
				Screen.SetResolution (res.width, res.height, true);
			break;
		}
	}
}
