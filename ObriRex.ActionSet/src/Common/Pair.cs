using System.Collections.Generic;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Two values kept together, equal when both values are equal, so a pair can key a cache.
	/// </summary>
	internal struct Pair<TFirst, TSecond>
	{
		public readonly TFirst First;
		public readonly TSecond Second;

		public Pair(TFirst first, TSecond second)
		{
			First = first;
			Second = second;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is Pair<TFirst, TSecond>))
				return false;
			Pair<TFirst, TSecond> other = (Pair<TFirst, TSecond>)obj;
			return EqualityComparer<TFirst>.Default.Equals(First, other.First) &&
				EqualityComparer<TSecond>.Default.Equals(Second, other.Second);
		}

		public override int GetHashCode()
		{
			return EqualityComparer<TFirst>.Default.GetHashCode(First) * 31 ^
				EqualityComparer<TSecond>.Default.GetHashCode(Second);
		}
	}
}
