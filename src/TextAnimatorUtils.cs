/*
 * Types rich text into a UI Text label as a coroutine, a few characters at a time. AnimWriteText
 * splits the input on spaces and '<' and rebuilds it piece by piece, waiting 0.03 seconds after
 * every third character. On an opening tag it inserts that tag and its matching closing tag at
 * once, so the partial text stays well formed. The rest of the current piece sits inside a
 * transparent color tag, so the word keeps its width. CompleteFill makes the next wait write the
 * full text. A new call waits while IsPlaying is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TextAnimatorUtils
{
	private const string InvisibleLabelOpen = "<color=#00000000>";

	private const string InvisibleLabelClose = "</color>";

	/// <summary>
	/// Equals the combined length of the two invisible tags, 17 plus 8.
	/// </summary>
	public const int InvisibleLabelCharCount = 25;

	/// <summary>
	/// The loop types CharPerYield characters, then waits Delay seconds: 3 characters per
	/// 0.03-second wait.
	/// </summary>
	private const float Delay = 0.03f;

	private const int CharPerYield = 3;

	private bool mDoFill;

	private Text mLabel;

	private bool mIsPlaying;

	/// <summary>
	/// Insertion point in the rebuilt text. It stays before any closing tags already inserted
	/// ahead, so new characters land inside them.
	/// </summary>
	private int mCurrentPos;

	public bool IsPlaying
	{
		get
		{
			return mIsPlaying;
		}
	}

	public void CompleteFill()
	{
		mDoFill = true;
	}

	/// <summary>
	/// Walks the pieces after an opening tag, counting nested opens and closes, and returns the
	/// first closing tag at depth 0, for example "&lt;/b&gt;", or an empty string if no closing
	/// tag follows.
	/// </summary>
	private string SeekNextTagClosing(int indexCurrentString, string[] subStrings)
	{
		int depth = 0;
		// For the pieces "b>", "i>x", "/i>", "/b>", a search from "i>x" raises depth to 1, "/i>"
		// lowers it to 0, and the search stops at "/b>", which becomes that piece with '<' in
		// front.
		while (indexCurrentString < subStrings.Length && (depth != 0 || !subStrings[indexCurrentString].StartsWith("/") || !subStrings[indexCurrentString].Contains(">")))
		{
			if (subStrings[indexCurrentString].StartsWith("/") && subStrings[indexCurrentString].Contains(">"))
			{
				depth--;
			}
			else if (subStrings[indexCurrentString].Contains(">"))
			{
				depth++;
			}
			indexCurrentString++;
			while (indexCurrentString < subStrings.Length && string.IsNullOrEmpty(subStrings[indexCurrentString]))
			{
				indexCurrentString++;
			}
		}
		return indexCurrentString < subStrings.Length ? GetWholeTagFromString(subStrings[indexCurrentString]) : string.Empty;
	}

	/// <summary>
	/// Puts back the '&lt;' that splitting removed and copies characters up to and including the
	/// first '&gt;' from stringPosition, so the piece must contain '&gt;' after that position.
	/// </summary>
	private string GetWholeTagFromString(string s, int stringPosition = 0)
	{
		string text = "<";
		do
		{
			text += s[stringPosition++];
		}
		while (s[stringPosition - 1] != '>');
		return text;
	}

	private string AddWhiteSpace(int indexCurrentString, string[] subStrings, string currentText)
	{
		// Puts a space back before each piece after the first unless the piece contains '>'; such
		// a piece is taken to have followed '<' instead.
		if (indexCurrentString != 0 && !subStrings[indexCurrentString].Contains(">"))
		{
			currentText = currentText.Insert(mCurrentPos, " ");
			mLabel.text = currentText + InvisibleLabelOpen + InvisibleLabelClose;
			mCurrentPos++;
		}
		return currentText;
	}

	public IEnumerator AnimWriteText(Text label, string toWrite)
	{
		yield return new WaitForEndOfFrame();
		while (mIsPlaying)
		{
			yield return new WaitForEndOfFrame();
		}
		mDoFill = false;
		mIsPlaying = true;
		mLabel = label;
		mCurrentPos = 0;
		string currentText = string.Empty;
		int charOnThisYield = 0;
		int indexCurrentString = 0;
		int stringPosition = 0;
		string followingTag = string.Empty;
		mLabel.text = InvisibleLabelOpen + InvisibleLabelClose;
		// Splitting drops every space and '<'. A space followed by '<' leaves an empty piece,
		// which the loop skips.
		string[] subStrings = toWrite.Split(' ', '<');
		if (subStrings.Length != 0)
		{
			string writtenString = subStrings[0];
			while (indexCurrentString < subStrings.Length)
			{
				writtenString = subStrings[indexCurrentString];
				currentText = AddWhiteSpace(indexCurrentString, subStrings, currentText);
				if (!string.IsNullOrEmpty(writtenString))
				{
					stringPosition = 0;
					if (writtenString.Contains(">"))
					{
						// The closing tag was inserted along with its opening tag, so the cursor
						// only steps over it. For example, "/b>" skips 3 characters of the piece
						// while the 4-character tag moves the cursor by 4.
						if (writtenString[0] == '/')
						{
							string closingTag = GetWholeTagFromString(writtenString);
							stringPosition += closingTag.Length - 1;
							mCurrentPos += closingTag.Length;
						}
						else
						{
							// The cursor ends between the two tags, so the text that follows goes
							// inside them.
							string currentTag = GetWholeTagFromString(writtenString, stringPosition);
							currentText = currentText.Insert(mCurrentPos, currentTag);
							mCurrentPos += currentTag.Length;
							stringPosition += currentTag.Length - 1;
							followingTag = SeekNextTagClosing(indexCurrentString + 1, subStrings);
							currentText = currentText.Insert(mCurrentPos, followingTag);
							mLabel.text = currentText + InvisibleLabelOpen + writtenString.Substring(stringPosition) + InvisibleLabelClose;
						}
					}
					while (stringPosition < writtenString.Length)
					{
						currentText = currentText.Insert(mCurrentPos, writtenString[stringPosition++].ToString());
						mLabel.text = currentText + InvisibleLabelOpen + writtenString.Substring(stringPosition) + InvisibleLabelClose;
						mCurrentPos++;
						charOnThisYield++;
						if (charOnThisYield >= CharPerYield)
						{
							// CompleteFill takes effect only here, after a wait, replacing the
							// animation with the full original text.
							yield return new WaitForSeconds(Delay);
							if (mDoFill)
							{
								mLabel.text = toWrite + InvisibleLabelOpen + InvisibleLabelClose;
								mIsPlaying = false;
								yield break;
							}
							charOnThisYield = 0;
						}
					}
				}
				indexCurrentString++;
			}
		}
		mIsPlaying = false;
	}

	/// <summary>
	/// Counts characters outside '&lt;'...'&gt;' spans. For example, a bold tag pair around "hi"
	/// gives 2, and an unclosed '&lt;' hides the rest of the string.
	/// </summary>
	public static int GetCharacterLengthWithtoutBalise(string s)
	{
		int index = 0;
		int count = 0;
		bool insideTag = false;
		for (; s.Length > index; index++)
		{
			if (!insideTag)
			{
				if (s[index] != '<')
				{
					count++;
				}
				else
				{
					insideTag = true;
				}
			}
			else if (s[index] == '>')
			{
				insideTag = false;
			}
		}
		return count;
	}
}
