/*
 * Uses a bool flag as a promise-based lock. Lock sets the flag and succeeds, or fails with
 * ForbiddenConcurrentAccessException if it is already set. Unlock clears the flag, or fails if it
 * is already clear.
 */
using System;
using Fenrir.Promise;

public static class PromiseUtils
{
  public static IPromise Lock(ref bool lockVar)
  {
    if (lockVar == true)
    {
      return Deferred<object>.Failure(new ForbiddenConcurrentAccessException());
    }

    lockVar = true;
    return Deferred<object>.Success(null);
  }

  public static IPromise Unlock(ref bool lockVar)
  {
    if (lockVar == false)
    {
      return Deferred<object>.Failure(new ArgumentException("Lock var is already false!"));
    }

    lockVar = false;
    return Deferred<object>.Success(null);
  }
}
