using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
	class Marshaller
	{
		/// 포인터로부터 배열을 생성
		/// @param size 배열 구성값
		/// @param ptr 배열의 시작값
		/// \return 생성된 배열값
		public static T[] Convert<T>(int size, System.IntPtr ptr)
		{
			System.Collections.Generic.List<T> arrayList = new System.Collections.Generic.List<T>();

			// A size of zero or less returns an empty array without reading ptr.
			if (size > 0)
			{
				int elementSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));

				// If any read throws, the elements already read are returned.
				try
				{
					for (int i = 0; i < size; ++i)
					{
						// Each element sits Marshal.SizeOf(T) bytes after the previous one, so
						// with a 16-byte T, element 3 is read from ptr + 48.
						arrayList.Add((T)System.Runtime.InteropServices.Marshal.PtrToStructure(new System.IntPtr(ptr.ToInt64() + elementSize * i), typeof(T)));
					}
				}
				catch { }
			}

			return arrayList.ToArray();
		}
	}
}
