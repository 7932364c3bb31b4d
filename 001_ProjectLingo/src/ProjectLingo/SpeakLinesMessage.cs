using System.Collections.Generic;

using Lingotion.Thespeon.Core; // For Emotion

using UnityEngine;

namespace ProjectLingo {

	/// <summary>
	/// SpeakLinesMessage payload which includes a SpeakerTag and a list of SegmentInfo to be spoken (aka line but has other info within the segment)
	/// </summary>
	[System.Serializable]
	public class SpeakLinesMessage : GameMessage {

		/// <summary>
		/// Receives the speaker tag. Invoking it is left to whoever handles the message.
		/// </summary>
		public delegate void SpeakLinesCallback(string SpeakerTag);

		public SpeakLinesMessage.SpeakLinesCallback callbackFct = null;

		/// <summary>
		/// Tag for the speaker to say the lines
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// a list of segments. Each segment is asking for the speaker to speak a new line
		/// </summary>
		public List<SegmentInfo> segments = new List<SegmentInfo>();

		/// <summary>
		/// One spoken line plus its voice settings. Loudness and speed are curves over the line's
		/// length, from 0 to 1 in time.
		/// </summary>
		[System.Serializable]
		public class SegmentInfo {

			/// <summary>
			/// The ACTUAL line that the speaker will be saying
			/// </summary>
			public string Line = "";

			/// <summary>
			/// The Phoneme enconding Language used. 
			/// </summary>
			public string language = "eng";

			/// <summary>
			/// The emotion with which the speaker will say the line with
			/// </summary>
			public Emotion emotion = Emotion.NEUTRAL;

			/// <summary>
			/// Is the sentence that the speaker will be saying just normal language or does the line have some sort of custom phoneme encoding
			/// </summary>
			public bool isCustomPhonemized;

			/// <summary>
			/// Loudness of the line over its duration
			/// </summary>
			public AnimationCurve loudness;

			/// <summary>
			/// Speed of the line over its duration
			/// </summary>
			public AnimationCurve speed;

			/// <summary>
			/// Constructor for the segment info in fixed point data
			/// </summary>
			/// <param name="SpokenLine"></param>
			/// <param name="IsCustomPhonemized"></param>
			/// <param name="Language"></param>
			/// <param name="Emotion"></param>
			/// <param name="Loudness"></param>
			/// <param name="Speed"></param>
			public SegmentInfo(string SpokenLine, bool IsCustomPhonemized, string Language, Emotion Emotion = Emotion.NEUTRAL, double Loudness = 1, double Speed = 1) {
				// Double overload: the values are narrowed to float and stored as flat two-key
				// curves. For example, Speed 1.5 gives keys (0, 1.5) and (1, 1.5), a constant 1.5
				// across the line.
				Line = SpokenLine;
				isCustomPhonemized = IsCustomPhonemized;
				language = Language;
				emotion = Emotion;
				speed = new AnimationCurve(new Keyframe(0f, (float)Speed), new Keyframe(1.0f, (float)Speed));
				loudness = new AnimationCurve(new Keyframe(0f, (float)Loudness), new Keyframe(1.0f, (float)Loudness));
			}

			/// <summary>
			/// Constructor for the segment info in floating point data
			/// </summary>
			/// <param name="SpokenLine"></param>
			/// <param name="IsCustomPhonemized"></param>
			/// <param name="Language"></param>
			/// <param name="Emotion"></param>
			/// <param name="Loudness"></param>
			/// <param name="Speed"></param>
			public SegmentInfo(string SpokenLine, bool IsCustomPhonemized, string Language, Emotion Emotion = Emotion.NEUTRAL, float Loudness = 1f, float Speed = 1f) {
				// Float overload, producing the same flat curves. A call with only the first three
				// arguments has to pick between this and the double overload.
				Line = SpokenLine;
				isCustomPhonemized = IsCustomPhonemized;
				language = Language;
				emotion = Emotion;
				speed = new AnimationCurve(new Keyframe(0f, Speed), new Keyframe(1.0f, Speed));
				loudness = new AnimationCurve(new Keyframe(0f, Loudness), new Keyframe(1.0f, Loudness));
			}

			/// <summary>
			/// The curves are stored by reference, so later edits to the passed curves change this
			/// segment too.
			/// </summary>
			public SegmentInfo(string SpokenLine, bool IsCustomPhonemized, string Language, AnimationCurve Loudness, AnimationCurve Speed, Emotion Emotion = Emotion.NEUTRAL) {
				Line = SpokenLine;
				isCustomPhonemized = IsCustomPhonemized;
				language = Language;
				emotion = Emotion;
				speed = Speed;
				loudness = Loudness;
			}
		}

		/// <summary>
		/// AddSegment simple SpokenLine with no custom option.Can either pass in a SegmentInfo of call the AddSegment function
		/// </summary>
		/// <param name="SpokenLine"></param>
		/// <param name="IsCustomPhonemized"></param>
		/// <param name="Language"></param>
		/// <param name="Emotion"></param>
		/// <param name="Loudness"></param>
		/// <param name="Speed"></param>
		public void AddSegment(string SpokenLine, bool IsCustomPhonemized, string Language, Emotion Emotion = Emotion.NEUTRAL, double Loudness = 1, double Speed = 1) {

			// Uses the double constructor, so loudness and speed become constant curves.
			SegmentInfo newSegment = new SegmentInfo(SpokenLine, IsCustomPhonemized, Language, Emotion, Loudness, Speed);

			segments.Add(newSegment);
		}

		/// <summary>
		/// AddSegment with an already built SegmentInfo. Can either pass in a SegmentInfo of call the AddSegment function
		/// </summary>
		/// <param name="Seg"></param>
		public void AddSegment(SegmentInfo Seg) {
			segments.Add(Seg);
		}

		/// <summary>
		/// AddSegments replaces the segments with the given list, keeping the order they were put in originallly
		/// </summary>
		/// <param name="Segments"></param>
		public void AddSegments(List<SegmentInfo> Segments) {

			// Stores the caller's list itself rather than a copy. A later Clear empties that same
			// list.
			segments = Segments;
		}

		/// <summary>
		/// Clear all variables on the payload to avoid possible issues
		/// </summary>
		public void Clear() {
			// The list is emptied in place, not replaced, so anyone holding the list sees it
			// emptied too.
			callbackFct = null;
			speakerTag = "";
			segments.Clear();
		}
	}
}
