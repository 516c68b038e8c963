/*
 * An IShotListener that ignores every signal and always reports canMove as true.
 */
using UnityEngine;

public class NullableShotListener : IShotListener
{
    public NullableShotListener()
    {
    }
    public void initialize(MonoBehaviour sender)
    {
    }
    public void onMove(float power, float angle)
    {
    }
    public void onStationary()
    {
    }
    public bool canMove()
    {
        return true;
    }
}
