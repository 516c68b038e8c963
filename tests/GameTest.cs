using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;

// Base of every test: a fresh device folder, the engine stand-in reset and the game's static state
// (instances, caches, the translator) back to what a fresh start has.
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath;

    protected GameTest()
    {
        dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dataPath);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
        Engine.Reset();
        ResetGameStatics();
        TranslatorFactory.setTranslater(new EnglishTranslator());   // as the splash's LanguageDetected does
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(dataPath, true); } catch (IOException) { }
    }

    // The game's mutable statics as a fresh start leaves them (class constructors run once, then
    // snapshotted); restored before every test. Collections are copied so a test cannot change the
    // snapshot.
    static List<KeyValuePair<FieldInfo, object>> snapshot;

    static void ResetGameStatics()
    {
        if (snapshot == null)
        {
            snapshot = new List<KeyValuePair<FieldInfo, object>>();
            foreach (Type t in typeof(SGBD).Assembly.GetTypes())
            {
                if (t.ContainsGenericParameters) continue;
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly)
                        snapshot.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
            }
        }
        foreach (KeyValuePair<FieldInfo, object> e in snapshot)
            e.Key.SetValue(null, Copy(e.Value));
    }

    static object Copy(object value)
    {
        if (value is Array a) return a.Clone();
        if (value is ICollection && value.GetType().IsGenericType)
            return Activator.CreateInstance(value.GetType(), value);
        return value;
    }

    protected const string MetaKey = "galrora.MetaData.meta.data";

    // The game's metadata as the device holds it (not the copy in memory).
    protected static MetadataContainer Saved()
    {
        return (MetadataContainer)ExtensibleMarkupSerial.deSerialize(PlayerPrefs.GetString(MetaKey), typeof(MetadataContainer));
    }

    protected static string T(TRANSLATABLE_TERMS term) => TranslatorFactory.getTranslater().getTerm(term);

    protected static GameObject Make(string name, params Type[] components)
    {
        return new GameObject(name, components);
    }
}
