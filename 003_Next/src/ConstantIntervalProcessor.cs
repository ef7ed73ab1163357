/*
 * Runs a callback for each index from a start count up to, but not including, a process count,
 * spacing the calls with a wait. ProcessInOrder is a coroutine meant to start after Initialize.
 * Before each index it waits until accumulated Time.deltaTime reaches the duration or a skip is
 * requested. An optional predicate can end the run early.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class ConstantIntervalProcessor
	{
		private int processCount;
		private int startCount;
		private float duration = 0.6f;
		private float waitCount;

		private bool isSkipProcess;
		private bool isSkipAllProcess;

		public void Initialize(int ProcessCount, float Duration, int StartCount = 0)
		{
			this.processCount = ProcessCount;
			this.startCount = StartCount;
			this.duration = Duration;
			this.isSkipProcess = false;
			this.isSkipAllProcess = false;
			this.waitCount = 0;
		}

		public IEnumerator ProcessInOrder(System.Action<int> Process, System.Func<int, bool> IsBreak = null)
		{
			for (var num = this.startCount; num < this.processCount; ++num)
			{
				if (IsBreak != null && IsBreak(num))
				{
					break;
				}

				// The first index waits too, since waitCount starts at zero; a 0.6 s duration at
				// 60 fps is about 36 frames before each call.
				while (this.WaitProcess())
				{
					yield return null;
				}

				if (Process != null)
				{
					Process(num);
				}
			}
		}

		/// <summary>
		/// ウエイトタイムに達したか、スキップされたか
		/// </summary>
		private bool WaitProcess()
		{
			if (this.waitCount >= this.duration || this.isSkipProcess || this.isSkipAllProcess)
			{
				// Only the single-interval skip is cleared, so after SkipIntervalAllProcess every
				// remaining wait ends at once.
				this.waitCount = 0;
				this.isSkipProcess = false;
				return false;
			}

			// Time is added after the check, so reaching the duration is noticed on the following
			// frame.
			this.waitCount += Time.deltaTime;
			return true;
		}

		/// <summary>
		/// 現在のウェイトアニメーションを早送りする
		/// </summary>
		public void SkipInterval()
		{
			this.isSkipProcess = true;
		}

		/// <summary>
		/// すべてのウェイトを早送りする
		/// </summary>
		public void SkipIntervalAllProcess()
		{
			this.isSkipAllProcess = true;
		}
	}
}
