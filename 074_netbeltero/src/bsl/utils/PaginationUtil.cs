/*
 * Splits a list into fixed-size pages numbered from 1. The page count is computed whenever
 * PageSize is set, and each page is a new List copied from a range of the source list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace net.beltero.bsl.utils
{
	public class PaginationUtil<T>
	{
		private int pageSize;

		private int totalPageCount;

		private List<T> list;

		public PaginationUtil(int _pageSize, List<T> _list)
		{
			this.list = _list;

			this.PageSize = _pageSize;
		}

		public int PageSize
		{
			get { return pageSize; }
			set
			{
				if (value < 1)
				{
					pageSize = 1;
					totalPageCount = 1;
				}
				else
				{
					pageSize = value;
					// Ceiling division: 23 items at size 10 give 3 pages. The count is not updated
					// if the list changes later.
					this.totalPageCount = (int)Math.Ceiling((double)list.Count() / (double)pageSize);
				}
			}
		}

		public int TotalPageCount
		{
			get { return totalPageCount; }
		}

		public List<T> GetPage(int pageNumber)
		{
			if (pageNumber < 1)
			{
				throw new InvalidOperationException("Invalid page number");
			}

			int rangeSize = pageSize;

			// The last page takes only the remainder. Page 3 of 23 items at size 10 starts at
			// index 20 and holds 3 items.
			if (pageNumber >= totalPageCount)
			{
				rangeSize = list.Count - (pageNumber - 1) * pageSize;
			}

			return list.GetRange((pageNumber - 1) * pageSize, rangeSize);
		}

		public List<T> GetFirstPage()
		{
			return GetPage(1);
		}

		public List<T> GetLastPage()
		{
			return GetPage(totalPageCount);
		}
	}
}
