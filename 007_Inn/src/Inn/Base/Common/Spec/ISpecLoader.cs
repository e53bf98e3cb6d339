/*
 * Declares a loader that returns all spec entries of a default-constructible type T as one list.
 */
using System.Collections.Generic;

namespace Inn.Base.Common.Spec
{
  public interface ISpecLoader<T>
    where T : new()
  {
    List<T> GetAllSpecList();
  }
}
