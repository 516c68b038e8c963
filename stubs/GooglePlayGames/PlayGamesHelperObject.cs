// Stand-in for the Google Play Games plugin's main-thread queue runner: callbacks arrive on a later frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.OurUtils
{
    public class PlayGamesHelperObject : MonoBehaviour
    {
        static PlayGamesHelperObject instance;
        static readonly List<Action> queue = new List<Action>();

        static PlayGamesHelperObject()
        {
            Engine.RegisterReset(() => { queue.Clear(); instance = null; });
        }

        public static void RunOnGameThread(Action action)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("PlayGames_QueueRunner");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<PlayGamesHelperObject>();
            }
            queue.Add(action);
        }

        void Update()
        {
            if (queue.Count == 0) return;
            Action[] due = queue.ToArray();
            queue.Clear();
            foreach (Action a in due) a();
        }
    }
}
