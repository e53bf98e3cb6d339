/*
 * Stores tutorial steps as actions in the order they are added, and returns one by index or null
 * past the end.
 */
using System;
using System.Collections.Generic;

public class TutorialData
{
    List<Action> Sequences = new List<Action>();

    public void AddSequenceAction(Action action)
    {
        Sequences.Add(action);
    }

    public Action GetSequenceAction(int index)
    {
        if (index < Sequences.Count)
            return Sequences[index];
        return null;
    }
}
