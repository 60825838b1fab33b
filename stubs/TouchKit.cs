// Stand-in for TouchKit: a tap recognizer that the host fires for each tap.
using System;
using System.Collections.Generic;

public class TKTapRecognizer
{
    public event Action<TKTapRecognizer> gestureRecognizedEvent;
    public void Recognize() => gestureRecognizedEvent?.Invoke(this);
}

public static class TouchKit
{
    public static readonly List<TKTapRecognizer> gestureRecognizers = new();
    public static void addGestureRecognizer(TKTapRecognizer recognizer) => gestureRecognizers.Add(recognizer);
}
