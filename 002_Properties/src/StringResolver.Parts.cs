/*
 * The parts that StringResolver names and no file held. ResolverFlags records which kind of caller
 * first loaded the class. Clock gives the tick count that setup mixes into the key. The key sequence
 * (SequenceFactory) belongs to the hidden-string decoder, which is not rebuilt: asking for it throws.
 */
using System;

internal static partial class StringResolver
{
 [Flags]
 internal enum ResolverFlags
 {
  NoCaller = 1,
  OwnCaller = 2,
  ForeignCaller = 4,
  RuntimeCaller = 8
 }
}

internal static class Clock
{
 public static long GetTicks() { return DateTime.Now.Ticks; }
}

internal abstract class Sequence<T> : ISequenceCursor, IReleasable
{
 public abstract bool MoveNext();

 public abstract object GetCurrent();

 public abstract void Reset();

 public abstract T NextValue();

 public abstract void Release();
}

internal static class SequenceFactory
{
 internal sealed class SequenceBuilder
 {
  private readonly int kind;

  public int Seed;

  public SequenceBuilder(int kind) { this.kind = kind; }

  public Sequence<int> GetSequence()
  {
   throw new NotSupportedException("hidden-string key sequence " + kind);
  }
 }
}
