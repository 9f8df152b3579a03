/*
 * Typed list of TimingData entries built on CollectionBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists {
	public class TimingDataCollection : CollectionBase {
		public TimingDataCollection() {
		}
		public int Add( TimingData s ) {
			return List.Add( s );
		}
		public void Insert( int i, TimingData s ) {
			List.Insert( i, s );
		}
		public void Remove( TimingData s ) {
			List.Remove( s );
		}
		public TimingData[] ToArray() {
			TimingData[] fixedArray = new TimingData[ Count ];
			for( int i = 0; i < List.Count; i++ ) {
				fixedArray[i] = (TimingData)List[i];
			}
			return fixedArray;
		}


		public TimingData this[ int i ] {
			get {
				return (TimingData)List[i];
			}
			set {
				List[i] = value;
			}
		}
		/// <summary>
		/// Get-or-create lookup that returns the entry whose TimedObject is o, by reference or by
		/// Equals. If none matches, it appends a new TimingData for o and returns that. The lock on
		/// this keeps two concurrent calls of this indexer from adding the same object twice.
		/// </summary>
		public TimingData this[ object o ] {
			get {
				lock( this ) {
					foreach( TimingData td in List ) {
						if( td.TimedObject == o || td.TimedObject.Equals( o ) ) return td;
					}
					TimingData d = new TimingData( o );
					Add( d );
					return d;
				}
			}
		}

	}
}
