/*
 * Collects unrelated low-level helpers that reach object fields through fixed byte offsets: a
 * residual and squared-norm routine, an input dialog whose change handlers commit control values
 * and rerun a view operation through jal, and a file-backed stream buffer. The stream methods
 * share fields: the file at 84, a one-byte area at 72, saved positions at 60 and 64, and a facet
 * pointer at 68, with jcf and jce switching into and out of the one-byte area. The rest wrap OLE
 * dispatch drivers, variants, time and message calls, ATL checked arithmetic, a docking bar
 * relaying notifications, and two lookups keyed by a record's type code in pDoc.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Writes e[j] = x[j] - y[j], or -y[j] when x is null, for every j below n and returns the sum
	/// of the squares of e. Four partial sums are added only at the end, so rounding can differ
	/// slightly from a single running sum. With n of 0 nothing is written and 0 is returned.
	/// </summary>
	internal unsafe static double dlevmar_L2nrmxmy(double* e, double* x, double* y, int n)
	{
		double sum0 = 0.0;
		double sum1 = 0.0;
		double sum2 = 0.0;
		double sum3 = 0.0;
		// n rounded down to a multiple of 8. Example: n = 19 gives blockEnd = 16, so the blocked
		// loop covers indices 15 down to 0 and the tail loop covers 16 to 18.
		int blockEnd = n & -8;
		// i is the top index of each 8-wide block: i = 15 covers 15 to 8, i = 7 covers 7 to 0,
		// then i = -1 ends the loop. The test i > 0 suffices because any existing block has i of
		// at least 7.
		for (int i = blockEnd - 1; i > 0; i -= 8)
		{
			for (int k = 0; k < 8; k++)
			{
				int j = i - k;
				double diff = (x != null) ? (x[j] - y[j]) : (-y[j]);
				e[j] = diff;
				// k & 3 spreads the eight terms of each block over the four accumulators in turn.
				switch (k & 3)
				{
				case 0:
					sum0 = diff * diff + sum0;
					break;
				case 1:
					sum1 = diff * diff + sum1;
					break;
				case 2:
					sum2 = diff * diff + sum2;
					break;
				default:
					sum3 = diff * diff + sum3;
					break;
				}
			}
		}
		for (int j = blockEnd; j < n; j++)
		{
			double diff = (x != null) ? (x[j] - y[j]) : (-y[j]);
			e[j] = diff;
			sum0 = diff * diff + sum0;
		}
		return sum1 + sum0 + sum2 + sum3;
	}

	internal unsafe static CRuntimeClass* MyInputBoxGetBaseClass()
	{
		return lab();
	}

	internal unsafe static void MyInputBoxDoDataExchange(CMyInputBox* self, CDataExchange* pDX)
	{
		// Control 1145 is a radio group whose zero-based selection is stored at offset 288; jal
		// adds 1 to it before use. Controls 1528 to 1535 are check boxes bound to consecutive ints
		// from 292 to 320.
		DDX_Radio(pDX, 1145, (int*)((nint)self + 288));
		DDX_Check(pDX, 1528, (int*)((nint)self + 292));
		DDX_Check(pDX, 1529, (int*)((nint)self + 296));
		DDX_Check(pDX, 1530, (int*)((nint)self + 300));
		DDX_Check(pDX, 1531, (int*)((nint)self + 304));
		DDX_Check(pDX, 1532, (int*)((nint)self + 308));
		DDX_Check(pDX, 1533, (int*)((nint)self + 312));
		DDX_Check(pDX, 1534, (int*)((nint)self + 316));
		DDX_Check(pDX, 1535, (int*)((nint)self + 320));
	}

	internal unsafe static AFX_MSGMAP* MyInputBoxGetMessageMap(CMyInputBox* self)
	{
		return MyInputBoxGetThisMessageMap();
	}

	internal unsafe static void MyInputBoxOnOK(CMyInputBox* self)
	{
		// UpdateData runs before DialogOnOK so the bound fields hold the controls' current values
		// when the dialog closes.
		UpdateData((CWnd*)self, 1);
		DialogOnOK((CDialog*)self);
	}

	/// <summary>
	/// Dispatches on the int at offset 284: 2 calls iqu, 3 calls iqw, any other value does nothing.
	/// Both pass the radio selection at 288 plus one, so selection 0 becomes 1, together with
	/// values read from the global pView at 172792 and, for 3, the two my3dpoint values at 172800
	/// and 172824.
	/// </summary>
	internal unsafe static void jal(CMyInputBox* self)
	{
		int num = *(int*)((nint)self + 284);
		if (num == 2)
		{
			CEvriRelView* view = pView;
			iqu(view, (uint)(*(int*)((nint)view + 172792)), *(int*)((nint)self + 288) + 1);
		}
		else if (num == 3)
		{
			CEvriRelView* view = pView;
			iqw(view, *(my3dpoint*)((nint)view + 172800), *(my3dpoint*)((nint)pView + 172824), *(int*)((nint)pView + 172792), *(int*)((nint)self + 288) + 1);
		}
	}

	/// <summary>
	/// Each of jam through jat commits the dialog's controls to its fields and then reruns jal, so
	/// any of these handlers recomputes with the current radio and check box values.
	/// </summary>
	internal unsafe static void jam(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jan(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jao(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jap(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jaq(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jar(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jas(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	internal unsafe static void jat(CMyInputBox* self)
	{
		UpdateData((CWnd*)self, 1);
		jal(self);
	}

	/// <summary>
	/// Adds the first 64-bit field to the low 32 bits of the second, sign-extended. Example: 10 at
	/// offset 0 and 0x1_0000_0005 at offset 8 give 15.
	/// </summary>
	internal unsafe static long jbe(std.ly* self)
	{
		return (int)(*(long*)((nint)self + 8)) + *(long*)self;
	}

	/// <summary>
	/// A zero at offset 84 means no file is attached, and locking is skipped; jbk mirrors this for
	/// unlocking.
	/// </summary>
	internal unsafe static void jbj(std.ma* self)
	{
		uint file = (uint)(*(int*)((nint)self + 84));
		if (file != 0u)
		{
			_lock_file(file);
		}
	}

	internal unsafe static void jbk(std.ma* self)
	{
		uint file = (uint)(*(int*)((nint)self + 84));
		if (file != 0u)
		{
			_unlock_file(file);
		}
	}

	/// <summary>
	/// Puts _Meta back so it is read next, with -1 meaning step back without naming a character. It
	/// tries the current buffer first, then ungetc on the file, then the one-byte area at 72. It
	/// returns _Meta, 0 when -1 was accepted in the buffer, or -1 when every route fails.
	/// </summary>
	internal unsafe static int jbm(std.ma* self, int _Meta)
	{
		// Stepping back in place needs a non-null position from ljl that lies above lik, and the
		// byte just before it must equal _Meta unless _Meta is -1.
		if (ljl((std.mb*)self) != null && (nuint)(nint)lik((std.mb*)self) < (nuint)(nint)ljl((std.mb*)self))
		{
			if (-1 == _Meta || (byte)(*(sbyte*)((nint)ljl((std.mb*)self) - 1)) == _Meta)
			{
				lin((std.mb*)self);
				int num;
				if (_Meta == -1)
				{
					num = 0;
				}
				else
				{
					num = _Meta;
				}
				return num;
			}
		}
		uint file = (uint)(*(int*)((nint)self + 84));
		if (file != 0u && -1 != _Meta)
		{
			// ungetc is tried only when the field at 68 is zero, which jbt sets when liy reports
			// true for the locale's facet.
			if (*(int*)((nint)self + 68) == 0)
			{
				_iobuf* stream = (_iobuf*)file;
				int pushed;
				if (ungetc((byte)_Meta, stream) == -1)
				{
					pushed = 0;
				}
				else
				{
					pushed = 1;
				}
				if ((byte)pushed != 0)
				{
					return _Meta;
				}
			}
			// Last route: write the byte into the one-byte area at 72 and switch reading to it
			// through jcf. If ljl already points at that area it is in use, and -1 is returned.
			std.ma* charBuffer = (std.ma*)((nint)self + 72);
			if ((nint)ljl((std.mb*)self) != (nint)charBuffer)
			{
				*(sbyte*)charBuffer = (sbyte)_Meta;
				jcf(self);
				return _Meta;
			}
			return -1;
		}
		return -1;
	}

	/// <summary>
	/// Passes mode 4 to setvbuf when the buffer is null and the count is zero, and mode 0
	/// otherwise. On success the buffer state is rebuilt from the file through jcc and self is
	/// returned; with no file or a non-zero setvbuf result it returns null and changes nothing.
	/// </summary>
	internal unsafe static std.mb* jbr(std.ma* self, sbyte* _Buffer, long _Count)
	{
		uint file = (uint)(*(int*)((nint)self + 84));
		if (file != 0u)
		{
			int mode;
			if (_Buffer == null && _Count == 0L)
			{
				mode = 4;
			}
			else
			{
				mode = 0;
			}
			if (setvbuf((_iobuf*)file, _Buffer, mode, (uint)_Count) == 0)
			{
				jcc(self, (_iobuf*)(*(int*)((nint)self + 84)), std.ma._Initfl._Openfl);
				return (std.mb*)self;
			}
		}
		return null;
	}

	/// <summary>
	/// Stores the facet from jch at 68 and calls liw only when liy reports false; otherwise 68 is
	/// zeroed. jbm reads 68 to decide whether ungetc may be used.
	/// </summary>
	internal unsafe static void jbt(std.ma* self, std.locale* _Loc)
	{
		std.mc* codecvt = jch(_Loc);
		if (liy((std.codecvt_base*)codecvt))
		{
			*(int*)((nint)self + 68) = 0;
		}
		else
		{
			*(int*)((nint)self + 68) = (int)(nint)codecvt;
			liw((std.mb*)self);
		}
	}

	/// <summary>
	/// Returns self only when a file was attached, jcd succeeded and fclose returned 0. fclose runs
	/// even when jcd fails, and the field resets below run in every case, so the object always ends
	/// detached with 84 set to zero.
	/// </summary>
	internal unsafe static std.ma* jcb(std.ma* self)
	{
		std.ma* result = self;
		if (*(int*)((nint)self + 84) == 0)
		{
			result = null;
		}
		else
		{
			if (!jcd(self))
			{
				result = null;
			}
			if (fclose((_iobuf*)(*(int*)((nint)self + 84))) != 0)
			{
				result = null;
			}
		}
		*(sbyte*)((nint)self + 80) = 0;
		*(sbyte*)((nint)self + 73) = 0;
		liw((std.mb*)self);
		*(int*)((nint)self + 84) = 0;
		*(int*)((nint)self + 76) = eok;
		*(int*)((nint)self + 68) = 0;
		return result;
	}

	/// <summary>
	/// For a non-null stream, liw receives the stream's fields at offsets 8, 0 and 4 for both the
	/// get and the put side. The flag at 80 is set only for _Openfl, the file is stored at 84, 76
	/// is set to eok and 68 is cleared.
	/// </summary>
	internal unsafe static void jcc(std.ma* self, _iobuf* _File, std.ma._Initfl _Which)
	{
		*(sbyte*)((nint)self + 80) = (sbyte)((_Which == std.ma._Initfl._Openfl) ? 1 : 0);
		*(sbyte*)((nint)self + 73) = 0;
		liw((std.mb*)self);
		if (_File != null)
		{
			sbyte** ptr = (sbyte**)((nint)_File + 8);
			_iobuf* countPtr = (_iobuf*)((nint)_File + 4);
			liw((std.mb*)self, ptr, (sbyte**)_File, (int*)countPtr, ptr, (sbyte**)_File, (int*)countPtr);
		}
		*(int*)((nint)self + 84) = (int)(nint)_File;
		*(int*)((nint)self + 76) = eok;
		*(int*)((nint)self + 68) = 0;
	}

	/// <summary>
	/// Undoes jcf: when reading is on the one-byte area at 72, it restores the range saved at 60
	/// and 64, passing the saved 64 value as both end arguments.
	/// </summary>
	internal unsafe static void jce(std.ma* self)
	{
		if ((nint)lik((std.mb*)self) == (nint)self + 72)
		{
			int num = *(int*)((nint)self + 64);
			liv((std.mb*)self, (sbyte*)(*(int*)((nint)self + 60)), (sbyte*)num, (sbyte*)num);
		}
	}

	/// <summary>
	/// Saves the current positions at 60 and 64 only when they are not already on the one-byte
	/// area, so a second call keeps the first saved range. Reading is then set to the single byte
	/// at 72, ending at 73.
	/// </summary>
	internal unsafe static void jcf(std.ma* self)
	{
		std.ma* charBuffer = (std.ma*)((nint)self + 72);
		if ((nint)lik((std.mb*)self) != (nint)charBuffer)
		{
			*(int*)((nint)self + 60) = (int)(nint)lik((std.mb*)self);
			*(int*)((nint)self + 64) = (int)(nint)lil((std.mb*)self);
		}
		liv((std.mb*)self, (sbyte*)charBuffer, (sbyte*)charBuffer, (sbyte*)((nint)self + 73));
	}

	/// <summary>
	/// Resets to an empty state: 15 at offset 20, 0 at offset 16 and a zero first byte. jcl first
	/// deletes the pointer held in the first word when the value at 20 is 16 or more, then applies
	/// the same reset.
	/// </summary>
	internal unsafe static std.mi* jcj(std.mi* self)
	{
		*(int*)((nint)self + 20) = 15;
		*(int*)((nint)self + 16) = 0;
		*(sbyte*)self = 0;
		return self;
	}

	internal unsafe static void jcl(std.mi* self)
	{
		if (16u <= (uint)(*(int*)((nint)self + 20)))
		{
			delete((void*)(nint)(*(int*)self));
		}
		*(int*)((nint)self + 20) = 15;
		*(int*)((nint)self + 16) = 0;
		*(sbyte*)self = 0;
	}

	internal unsafe static void jcu(std.locale.facet* self)
	{
		kxb(self);
	}

	internal unsafe static void jcz(std._Bool_struct* self)
	{
	}

	/// <summary>
	/// jda and jev forward to _localtime64, and jdb and jew to _time64, with the same pointer and
	/// no checks.
	/// </summary>
	internal unsafe static tm* jda(long* _Time)
	{
		return _localtime64(_Time);
	}

	internal unsafe static long jdb(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// The constructors below differ only in pointer type: overloads taking pDispatch pass it on
	/// with 1 as the third argument, the others use the one-argument form. The Destroy and Assign
	/// helpers likewise forward to the shared driver routines.
	/// </summary>
	internal unsafe static _Application_Word* WordApplicationConstruct(_Application_Word* self)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self);
		return self;
	}

	internal unsafe static Documents* DocumentsConstruct(Documents* self, IDispatch* pDispatch)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self, pDispatch, 1);
		return self;
	}

	internal unsafe static Selection* SelectionConstruct(Selection* self)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self);
		return self;
	}

	internal unsafe static InlineShape* InlineShapeConstruct(InlineShape* self)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self);
		return self;
	}

	internal unsafe static InlineShape* InlineShapeConstruct(InlineShape* self, IDispatch* pDispatch)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self, pDispatch, 1);
		return self;
	}

	internal unsafe static InlineShapes* InlineShapesConstruct(InlineShapes* self)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self);
		return self;
	}

	internal unsafe static InlineShapes* InlineShapesConstruct(InlineShapes* self, IDispatch* pDispatch)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self, pDispatch, 1);
		return self;
	}

	internal unsafe static _Font* WordFontConstruct(_Font* self, IDispatch* pDispatch)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self, pDispatch, 1);
		return self;
	}

	internal unsafe static Font_Excel* ExcelFontConstruct(Font_Excel* self)
	{
		OleDispatchDriverConstruct((COleDispatchDriver*)self);
		return self;
	}

	internal unsafe static void WordApplicationDestroy(_Application_Word* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static void DocumentsDestroy(Documents* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static void SelectionDestroy(Selection* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static void InlineShapesDestroy(InlineShapes* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static void InlineShapeDestroy(InlineShape* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static InlineShapes* InlineShapesAssign(InlineShapes* self, InlineShapes* other)
	{
		OleDispatchDriverAssign((COleDispatchDriver*)self, (COleDispatchDriver*)other);
		return self;
	}

	internal unsafe static InlineShape* InlineShapeAssign(InlineShape* self, InlineShape* other)
	{
		OleDispatchDriverAssign((COleDispatchDriver*)self, (COleDispatchDriver*)other);
		return self;
	}

	internal unsafe static void WordFontDestroy(_Font* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	internal unsafe static void ExcelFontDestroy(Font_Excel* self)
	{
		OleDispatchDriverDestroy((COleDispatchDriver*)self);
	}

	/// <summary>
	/// Shifts *row and *col by the zero-based position tol_SN - 1. Without wrapping the shift is
	/// along col for mode_flag 0 and along row otherwise. With wrapping, m_wrap1 items fill a line
	/// and each new line moves m_wrap2 along the other axis; m_wrap1 must then be non-zero or the
	/// division throws.
	/// </summary>
	internal unsafe static void change_wrap_row_col(int* row, int* col, ushort tol_SN, int b_wrap, int m_wrap1, int m_wrap2, int mode_flag)
	{
		if (b_wrap != 0)
		{
			if (mode_flag == 0)
			{
				// Example: tol_SN = 6, m_wrap1 = 4, m_wrap2 = 3: num = 5, row grows by 5 / 4 * 3 =
				// 3 and col by 5 % 4 = 1. tol_SN = 0 gives num = -1, so col moves back by 1.
				int num = tol_SN - 1;
				*row = *row + num / m_wrap1 * m_wrap2;
				*col = *col + num % m_wrap1;
			}
			else
			{
				int num = tol_SN - 1;
				*row = *row + num % m_wrap1;
				*col = *col + num / m_wrap1 * m_wrap2;
			}
		}
		else if (mode_flag == 0)
		{
			*col = *col + (tol_SN - 1);
		}
		else
		{
			*row = *row + (tol_SN - 1);
		}
	}

	/// <summary>
	/// Returns the stored pointer even when it is zero; jeb and jed instead call _com_issue_error
	/// with a fixed code in that case.
	/// </summary>
	internal unsafe static _Connection* jea(my* self)
	{
		return (_Connection*)(*(int*)self);
	}

	internal unsafe static _Connection* jeb(my* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0u)
		{
			_com_issue_error(-2147467261);
		}
		return (_Connection*)num;
	}

	internal unsafe static _Recordset* jed(mz* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0u)
		{
			_com_issue_error(-2147467261);
		}
		return (_Recordset*)num;
	}

	/// <summary>
	/// Adds 2147220992 to the int at offset 4 and returns the sum if it lies in 0 to 65023 as an
	/// unsigned value, else 0. Example: -2147220987 gives 5; 0 gives 2147220992, out of range, so
	/// 0.
	/// </summary>
	internal unsafe static ushort jen(_com_error* self)
	{
		int num = *(int*)((nint)self + 4);
		int result;
		if ((uint)(num + 2147220992) <= 65023u)
		{
			result = (ushort)(num + 2147220992);
		}
		else
		{
			result = 0;
		}
		return (ushort)result;
	}

	/// <summary>
	/// Stores the current time from _time64(null) in the first 64-bit field.
	/// </summary>
	internal unsafe static ATL.CTime* jeu(ATL.CTime* self)
	{
		*(long*)self = _time64(null);
		return self;
	}

	internal unsafe static COleVariant* OleVariantConstruct(COleVariant* self)
	{
		AfxVariantInit((tagVARIANT*)self);
		return self;
	}

	internal unsafe static tm* jev(long* _Time)
	{
		return _localtime64(_Time);
	}

	internal unsafe static long jew(long* _Time)
	{
		return _time64(_Time);
	}

	internal unsafe static tagVARIANT* jex(COleVariant* self)
	{
		return (tagVARIANT*)self;
	}

	internal unsafe static ATL.CComVariant* ComVariantConstruct(ATL.CComVariant* self)
	{
		VariantInit((tagVARIANT*)self);
		return self;
	}

	internal unsafe static void ComVariantDestroy(ATL.CComVariant* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Checks before adding: tLeft = 0xFFFFFFF0 leaves room of 0xF, below tRight = 0x20, so the
	/// error code is returned and *ptResult is left unwritten. Success returns 0.
	/// </summary>
	internal unsafe static int AtlAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// Allocates nRequestedSize plus an 8-byte header, links the block at the head of the list
	/// whose head is the first word of self, and returns the address after the header. Example: 100
	/// requested gives a 108-byte block and returns node + 8. A size within 8 of uint.MaxValue goes
	/// to AtlThrow; a null from malloc returns null and leaves the list unchanged.
	/// </summary>
	internal unsafe static void* jfd(ATL._ATL_SAFE_ALLOCA_IMPL.nf* self, uint nRequestedSize)
	{
		ATL._ATL_SAFE_ALLOCA_IMPL.nf.CAtlSafeAllocBufferNode* node;
		uint num = 0u;
		if (uint.MaxValue - nRequestedSize >= 8u)
		{
			num = nRequestedSize + 8u;
		}
		else
		{
			AtlThrow(-2147024362);
		}
		node = (ATL._ATL_SAFE_ALLOCA_IMPL.nf.CAtlSafeAllocBufferNode*)malloc(num);
		if (node == null)
		{
			return null;
		}
		*(int*)node = *(int*)self;
		*(int*)self = (int)(nint)node;
		return (void*)((nint)node + 8);
	}

	internal unsafe static ATL.CComVariant* ComVariantConstruct(ATL.CComVariant* self, sbyte* lpszSrc)
	{
		*(short*)self = 0;
		ComVariantAssign(self, lpszSrc);
		return self;
	}

	internal unsafe static void ProbeAutoprogramDoDataExchange(CProbe_autoprogram* self, CDataExchange* pDX)
	{
		// Binds control 1394 to the window object embedded at offset 148.
		DDX_Control(pDX, 1394, (CWnd*)((nint)self + 148));
	}

	internal unsafe static int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
	{
		// Calls the ANSI GetMessageA with the same arguments and returns its result.
		return GetMessageA(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
	}

	internal unsafe static int EnumFontFamProc(tagENUMLOGFONTA* lpelf, tagNEWTEXTMETRICA* lpntm, int FontType, int lParam)
	{
		// Returning 0 stops a font family enumeration after the first callback.
		return 0;
	}

	internal unsafe static CRuntimeClass* CoolBarGetBaseClass()
	{
		return SizingBarGetThisClass();
	}

	internal unsafe static AFX_MSGMAP* CoolBarGetMessageMap(CCoolBar* self)
	{
		return CoolBarGetThisMessageMap();
	}

	/// <summary>
	/// Stores the parent window handle at offset 308 before creating the bar; CoolBarOnNotify later forwards
	/// notifications to that handle.
	/// </summary>
	internal unsafe static int CoolBarCreate(CCoolBar* self, sbyte* lpszWindowName, CWnd* pParentWnd, CSize sizeDefault, int bHasGripper, uint nID, uint dwStyle)
	{
		*(int*)((nint)self + 308) = *(int*)((nint)pParentWnd + 32);
		return SizingBarCreate((CSizingControlBar*)self, lpszWindowName, pParentWnd, sizeDefault, bHasGripper, nID, dwStyle);
	}

	/// <summary>
	/// Same capture of the parent handle at 308 as the overload above, so pParentWnd must be
	/// non-null here too.
	/// </summary>
	internal unsafe static int CoolBarCreate(CCoolBar* self, sbyte* lpszWindowName, CWnd* pParentWnd, uint nID, uint dwStyle)
	{
		*(int*)((nint)self + 308) = *(int*)((nint)pParentWnd + 32);
		return SizingBarCreate((CSizingControlBar*)self, lpszWindowName, pParentWnd, nID, dwStyle);
	}

	internal unsafe static void CoolBarOnNcLButtonUp(CCoolBar* self, uint nHitTest, CPoint point)
	{
		// Hit-test code 20 triggers the call to FrameWndShowControlBar before the default handling runs.
		if (nHitTest == 20u)
		{
			FrameWndShowControlBar(*(int*)((nint)self + 172), (CControlBar*)self, 0, 0);
		}
		// WndDefault runs for every hit-test code, including 20 after the show call.
		WndDefault((CWnd*)self);
	}

	/// <summary>
	/// Inverts SizingBarIsFloating: its 0 becomes 1 and any other value becomes 0.
	/// </summary>
	internal unsafe static int jif(CCoolBar* self)
	{
		int result;
		if (SizingBarIsFloating((CSizingControlBar*)self) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal unsafe static int CoolBarOnSetText(CCoolBar* self, uint wParam, int lParam)
	{
		int result = SizingBarOnSetText((CSizingControlBar*)self, wParam, lParam);
		// Message 133 is sent to the bar's own window, handle at offset 32, only after the base
		// handler, whose result is returned unchanged.
		SendMessageA((HWND__*)(*(int*)((nint)self + 32)), 133u, 0u, 0);
		return result;
	}

	internal unsafe static int CoolBarOnNotify(CCoolBar* self, uint wParam, int lParam, int* pResult)
	{
		// Forwards the notification with its original wParam and lParam to the handle saved at 308
		// by CoolBarCreate, then always reports it handled with a zero result.
		SendMessageA((HWND__*)(*(int*)((nint)self + 308)), 78u, wParam, lParam);
		*pResult = 0;
		return 1;
	}

	internal unsafe static CRect* RectConstruct(CRect* a_CRect, tagRECT* lpSrcRect)
	{
		CopyRect((tagRECT*)a_CRect, lpSrcRect);
		return a_CRect;
	}

	/// <summary>
	/// Maps a type code to a small number. With b_id non-zero, FLAG selects an 80-byte record in
	/// pDoc starting at 12328 and its first ushort is the code; otherwise FLAG is the code itself.
	/// Examples: code 2 gives 10, 12 gives 8, 52 gives 2; 0 and any unlisted code give 0.
	/// </summary>
	internal unsafe static int jjd(CEvriRelView* self, ushort FLAG, int b_id)
	{
		int num = 0;
		ushort num2 = FLAG;
		if (b_id != 0)
		{
			num2 = *(ushort*)((nint)pDoc + FLAG * 80 + 12328);
		}
		// The switch uses the code minus one, so case 0 is code 1 and case 51 is code 52; code 0
		// becomes -1 and matches no case.
		switch (num2 - 1)
		{
		case 0:
		case 10:
			num = 3;
			break;
		case 1:
			num = 10;
			break;
		case 2:
		case 6:
		case 11:
		case 24:
			num = 8;
			break;
		case 3:
		case 8:
		case 20:
		case 30:
		case 37:
			num = 1;
			break;
		case 4:
		case 13:
		case 17:
		case 22:
		case 23:
		case 33:
		case 36:
			num = 4;
			break;
		case 5:
		case 16:
		case 25:
			num = 5;
			break;
		case 7:
			num = 14;
			break;
		case 9:
		case 15:
			num = 6;
			break;
		case 12:
		case 14:
		case 18:
		case 21:
		case 26:
		case 27:
		case 28:
		case 29:
			num = 3;
			break;
		case 19:
			num = 9;
			break;
		case 34:
			num = 2;
			break;
		case 51:
			num = 2;
			break;
		}
		return num;
	}

	/// <summary>
	/// Reads the type code of record ID the same way jjd does with b_id set and returns a value per
	/// index for it. Unlisted codes and indexes give 0, and codes 4, 9 and 21 always give 0.
	/// </summary>
	internal unsafe static byte jje(CEvriRelView* self, ushort ID, ushort index)
	{
		ushort num = *(ushort*)((nint)pDoc + ID * 80 + 12328);
		switch (num - 1)
		{
		case 0:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			if (index == 3)
			{
				return 3;
			}
			break;
		case 1:
		case 7:
			if (index == 1)
			{
				return 3;
			}
			if (index == 2)
			{
				return 1;
			}
			if (index == 3)
			{
				return 2;
			}
			if (index == 4)
			{
				return 1;
			}
			if (index == 5)
			{
				return 2;
			}
			if (index == 6)
			{
				return 3;
			}
			if (index == 7)
			{
				return 3;
			}
			if (index == 8)
			{
				return 5;
			}
			// Codes 2 and 8 share this case, but indexes 9 to 12 return 3 only for code 8; for
			// code 2 they give 0. The ushort cast makes one unsigned compare cover 9 to 12, since
			// smaller indexes wrap to large values.
			if (num == 8 && (ushort)(index - 9) <= 3u)
			{
				return 3;
			}
			break;
		case 2:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			// Covers indexes 3 to 7; index 0 wraps to 65533 and fails the test.
			if ((ushort)(index - 3) <= 4u)
			{
				return 3;
			}
			if (index == 8)
			{
				return 4;
			}
			break;
		case 3:
		case 8:
		case 20:
			return 0;
		case 4:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			break;
		case 5:
			if ((ushort)(index - 1) <= 2u)
			{
				return 3;
			}
			break;
		case 6:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			if (index == 3)
			{
				return 3;
			}
			if (index == 4)
			{
				return 3;
			}
			if (index == 5)
			{
				return 5;
			}
			if (index == 6)
			{
				return 5;
			}
			if (index == 7)
			{
				return 5;
			}
			if (index == 8)
			{
				return 3;
			}
			break;
		case 9:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			if (index == 3)
			{
				return 3;
			}
			if (index == 4)
			{
				return 3;
			}
			if (index == 5)
			{
				return 4;
			}
			if (index == 6)
			{
				return 3;
			}
			break;
		case 10:
			if ((ushort)(index - 1) <= 2u)
			{
				return 3;
			}
			break;
		case 11:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			if (index == 3)
			{
				return 3;
			}
			if (index == 4)
			{
				return 3;
			}
			if (index == 5)
			{
				return 5;
			}
			if (index == 6)
			{
				return 4;
			}
			if (index == 7)
			{
				return 3;
			}
			if (index == 8)
			{
				return 3;
			}
			break;
		case 12:
			if (index == 2)
			{
				return 4;
			}
			if (index == 3)
			{
				return 3;
			}
			break;
		case 14:
			if ((ushort)(index - 1) <= 2u)
			{
				return 3;
			}
			break;
		case 15:
			if ((ushort)(index - 1) <= 5u)
			{
				return 3;
			}
			break;
		case 16:
			if ((ushort)(index - 1) <= 2u)
			{
				return 3;
			}
			if (index == 4)
			{
				return 5;
			}
			if (index == 5)
			{
				return 3;
			}
			break;
		case 17:
			if (index == 1)
			{
				return 3;
			}
			if (index == 2)
			{
				return 3;
			}
			if (index == 3)
			{
				return 5;
			}
			if (index == 4)
			{
				return 3;
			}
			break;
		case 18:
			if (index == 1)
			{
				return 5;
			}
			if (index == 2)
			{
				return 5;
			}
			if (index == 3)
			{
				return 3;
			}
			break;
		case 19:
			if ((ushort)(index - 1) <= 6u)
			{
				return 3;
			}
			if (index == 8)
			{
				return 5;
			}
			if (index == 9)
			{
				return 3;
			}
			break;
		case 21:
			if (index == 1)
			{
				return 5;
			}
			break;
		case 22:
		case 23:
		case 26:
		case 27:
		case 28:
		case 29:
		case 30:
		case 36:
		case 37:
			if (index == 1)
			{
				return 3;
			}
			break;
		case 24:
			if ((ushort)(index - 1) <= 5u)
			{
				return 3;
			}
			if (index == 7)
			{
				return 4;
			}
			if (index == 8)
			{
				return 5;
			}
			break;
		case 25:
			if (index == 2)
			{
				return 3;
			}
			break;
		case 33:
			if (index == 1)
			{
				return 5;
			}
			if (index == 2)
			{
				return 5;
			}
			break;
		case 34:
			if (index == 1)
			{
				return 1;
			}
			if (index == 2)
			{
				return 2;
			}
			break;
		}
		return 0;
	}
}
