using UnityEngine;

public static class DeveloperProperties 
{
	//retorna a chave da API Google Play Services
	public static string getBase64Key()
	{
		// Placeholder value that must be replaced with the app's license key before building.
		return "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	}
}
