/*
 * Extension helpers for lists: an in-place random shuffle and three binary searches over lists
 * assumed sorted in ascending order. The two InsertionIndex overloads differ only in how items are
 * compared, IComparable versus a Comparison delegate, and return the position at which to insert a
 * value. BinarySearch instead takes a function that compares the sought value against each probed
 * item, and returns a negative complement when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace Infragistics
{
    internal static class ArrayUtil
    {
        public static void Shuffle<T>(this IList<T> list)
        {
            if( list == null )
                return;

            // Fisher-Yates shuffle: walking i down from the last index, it swaps each slot with a
            // random slot n in [0, i]. Lists of zero or one item are left as they are.
            Random rand = new Random();
            for (int i = list.Count - 1; i > 0; i--)
            {
                int n = rand.Next(i + 1);
                T temp = list[i];
                list[i] = list[n];
                list[n] = temp;
            }
        }

        public static int InsertionIndex<T>(this IList<T> collection, T value) where T : IComparable
        {
            int index = -1;
            int min = 0;
            int max = collection.Count;

            // Searches the half-open range [min, max), and when the range empties, min is the
            // insertion point. Example: [1, 3, 5] with value 4 probes index 1, so min becomes 2,
            // then probes index 2, so max becomes 2, and returns 2. An empty list returns 0. On a
            // match it returns the matched index, which among duplicates is not necessarily the
            // first.
            while( index == -1 )
            {
                if( max <= min )
                {
                    index = min;
                }
                else
                {
                    int candidateIndex = ( min + max ) / 2;
                    // Math.Sign folds any comparer magnitude into -1, 0 or 1, so the switch covers
                    // every result.
                    int comparison = Math.Sign( value.CompareTo( collection[ candidateIndex ] ) );
                    switch( comparison )
                    {
                        case -1:
                            max = candidateIndex;
                            break;
                        case 0:
                            index = candidateIndex;
                            break;
                        default:
                            min = candidateIndex + 1;
                            break;
                    }

                }
            }
            return index;
        }

        public static int InsertionIndex<T>( this IList<T> collection, Comparison<T> comparison, T value ) 
        {
            int index = -1;
            int min = 0;
            int max = collection.Count;

            while ( index == -1 )
            {
                if ( max <= min )
                {
                    index = min;
                }
                else
                {
                    int candidateIndex = ( min + max ) / 2;
                    // Same search as the overload above; the value is the delegate's first
                    // argument, so a negative result means the value sorts before the probed item.
                    int comparisonResult = Math.Sign( comparison( value, collection[ candidateIndex ] ) );
                    switch ( comparisonResult )
                    {
                        case -1:
                            max = candidateIndex;
                            break;
                        case 0:
                            index = candidateIndex;
                            break;
                        default:
                            min = candidateIndex + 1;
                            break;
                    }

                }
            }
            return index;
        }

        public static int BinarySearch<T>( this IList<T> list, Func<T, int> comparisonFunction )
        {
            int low = 0;
            int high = list.Count - 1;

            while ( low <= high )
            {
                // Written this way, the midpoint cannot overflow as low + high could.
                int mid = low + ((high - low) >> 1);
                int comparisonResult = comparisonFunction( list[ mid ] );

                if ( comparisonResult < 0 ) // value < item
                {
                    high = mid - 1;
                }
                else if ( comparisonResult > 0 ) // value > item
                {
                    low = mid + 1;
                }
                else // value == item
                {
                    return mid;
                }
            }

            // With no match, it returns the bitwise complement of the insertion point, which is
            // negative; an empty list gives ~0 = -1, and applying ~ to the result recovers the
            // position.
            return ~low;
        }
    }
}
