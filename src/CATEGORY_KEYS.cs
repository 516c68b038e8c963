/*
 * Eight category keys, declared in order from Weapon to Google.
 */
using UnityEngine;

public enum CATEGORY_KEYS  {
	Weapon, Profile, Achievement, Config, InApp, MetaData, Ads, Google
}
