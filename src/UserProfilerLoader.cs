/*
 * Keeps the loaded user profile and achievement container for the scene, reads both from storage
 * in Awake and shares them through getters, so every component edits the same objects. Saving the
 * container raises a changed flag that NewAchievementNotification polls and clears.
 */
using UnityEngine;
using GALRORAProfile;
using ObvoZaPersist;

public class UserProfilerLoader : MonoBehaviour {

    public static UserProfilerLoader instance;

    private UserProfile profile;
    private AchievementContainer container;
    private bool containerHasChanges = false;

    private void Awake()
    {
        instance = this;
        loadProfiles();
    }

    /// <summary>
    /// Reloading replaces both references; objects handed out earlier are no longer the ones held
    /// here.
    /// </summary>
    public void loadProfiles() {
        container = AchievementContainer.recoveryIndexedData();
        profile = UserProfile.recoveryIndexedData();
    }

    public UserProfile getUserProfile() {
        return profile;
    }

    public AchievementContainer getAchievementContainer() {
        return container;
    }

    public void saveUserProfile(UserProfile profile, bool persistOnDisk) {
        UserProfile.saveIndexedData(profile, persistOnDisk);
    }

    /// <summary>
    /// Profile saves leave the changed flag alone; only container saves set it.
    /// </summary>
    public void saveUserProfile(UserProfile profile){
        UserProfile.saveIndexedData(profile);
    }

    public void saveUserProfileNoLast(UserProfile profile){
        UserProfile.saveIndexedDataNoMaintenceLast(profile);
    }

    public void saveContainer(AchievementContainer container) {
        AchievementContainer.saveIndexedData(container);
        containerHasChanges = true;
    }

    public void saveContainer(AchievementContainer container, bool persistOnDisk) {
        AchievementContainer.saveIndexedData(container, persistOnDisk);
        containerHasChanges = true;
    }

    public bool isContainerChanged(){
        return containerHasChanges;
    }

    public void setContainerChanged(bool value){
        containerHasChanges = value;
    }
}
