using System;

namespace Fenrir.Promise
{
  /// <summary>
  /// A promise settled when it is made, so callbacks run at once. No caller reads the value it
  /// resolves with, so it is not kept.
  /// </summary>
  public class Deferred<T> : IPromise
  {
    private readonly Exception mError;

    private Deferred(Exception error)
    {
      mError = error;
    }

    public static Deferred<T> Success(T value)
    {
      return new Deferred<T>(null);
    }

    public static Deferred<T> Failure(Exception error)
    {
      return new Deferred<T>(error);
    }

    public IPromise Done(Action callback)
    {
      if (mError == null)
      {
        callback();
      }
      return this;
    }

    public IPromise Fail(Action<Exception> callback)
    {
      if (mError != null)
      {
        callback(mError);
      }
      return this;
    }
  }
}
