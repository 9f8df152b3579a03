using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper {
	/// <summary>
	/// This class is used as a combination of a cache key for the visitor
	/// and the result of a visitor method.
	/// The FormatData field is -null- for Word and Line-Keys.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class VisitorCacheEntry {
		private FormatData fmt;
		private object val;

		public VisitorCacheEntry(FormatData f, object v) {
			val=v;
			fmt=f;
		}

		/// <summary>
		/// The params form keys on the array's elements, so two keys built from the same objects in
		/// the same order compare equal.
		/// </summary>
		public VisitorCacheEntry(FormatData f, params object[] objs) {
			val=objs;
			fmt=f;
		}

		public override bool Equals(object obj) {
			if (obj is VisitorCacheEntry) {
				VisitorCacheEntry t=(VisitorCacheEntry)obj;
				// Format data is compared by value; if only one side has it, fmt may be null when
				// ValuesEqual is called.
				if (fmt!=null || t.fmt!=null) {
					if (!fmt.ValuesEqual(t.fmt)) {
						return false;
					}
				}
				if (val is object[]) {
					if (!(t.val is object[])) {
						return false;
					} else {
						object[] ar1=(object[])val;
						object[] ar2=(object[])t.val;
						if (ar1.Length!=ar2.Length) {
							return false;
						} else {
							for (int i=0;i<ar1.Length;i++) {
								// Element-wise comparison; a null element would throw here.
								if (!ar1[i].Equals(ar2[i])) {
									return false;
								}
							}
							return true;
						}
					}
				} else {
					return t.val.Equals(val);
				}
			} else {
				return base.Equals(obj);
			}
		}
		
		public override int GetHashCode() {
			int i;
			if (val is object[]) {
				// XOR of element hashes ignores order, so reordered arrays share a hash but differ
				// in Equals.
				i=7859037;
				object[] tmp=(object[])val;
				for (int j=0;j<tmp.Length;j++) {
					i^=tmp[j].GetHashCode();
				}
			} else {
				i=val.GetHashCode();
			}
			return i^(fmt==null?0:fmt.GetValuesHashCode())^0xEFE2C;
		}
	}
}
