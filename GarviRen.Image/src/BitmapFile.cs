using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GarviRen.Image
{
    /// <summary>Bitmap 파일 읽기 <p />
    ///          * Create :  2003/06/20 <p />
    ///          * Update :  ~2008/10/26 <p />
    /// </summary>
    public partial class BitmapFile : IDisposable
    {
        public const int BMP_FILE_HEADER_SIZE = 14;        //파일헤더의 크기
        public const int BMP_CORE_HEADER_SIZE = 12;        //BITMAPCOREHEADER의 크기
        public const int BMP_INFO_HEADER_SIZE = 40;        //BITMAPINFOHEADER의 크기

        String _filename;            //파일이름
        byte[] _file_data;           //비트맵 파일 데이터
        BitmapFileHeader _bfh;    //BITMAPFILEHEADER 구조체, 비트맵파일정보 저장
        BitmapInfoHeader _bih;      //BITMAPINFOHEADER 구조체, 이미지정보 저장

        Int32 _bitmap_size;    //비트맵 이미지 사이즈
        Int32 _width_bytes;    //가로의 줄수 * bit수 만한 바이트 사이즈

        Int32 _num_colors;         //색상수
        Byte[] _bmp_data;         //비트맵의 원 데이터가 들어있는 주소
        UInt32[] _palette_data;        //팔레트 데이터
        public Int32 Width { get { return _bih.biWidth; } }        //비트맵의 폭
        public Int32 Height { get { return _bih.biHeight; } }       //비트맵의 높이
        public Int32 Bpp { get { return _bih.biBitCount; } }        //픽셀색상당 비트 수

        /// <summary>
        /// 팔레트 사용 유무 값
        ///                   픽셀당 16비트 미만 : 팔레트 O
        ///                   그 외               : 팔레트 X
        /// </summary>
        public Boolean UsePalette {
            get {
                // 1, 4 and 8 bits per pixel index a palette; 16 bits and above store colors
                // directly.
                return (_bih.biBitCount < 16) ? true : false;
            }
        }
        public Byte[] FileData { get { return _file_data; } }        //파일 데이터
        public Int32 WidthBytes { get { return _width_bytes; } }    //WidthBytes
        /// <summary>
        /// Reports 0 before Open and after Close.
        /// </summary>
        public Int32 FileSize { get { return _file_data == null ? 0 : _file_data.Length; } }        //파일 크기

        /// <summary>
        /// 비트맵 파일 사이즈
        ///                  biSizeImage가 설정되어 있지 않다면
        ///                  추출된 이미지의 크기는 비트맵의 가로(폭) * 세로(높이) * 색상당 비트수 /8
        /// </summary>
        public Int32 BitmapSize { get { return (_bih.biSizeImage == 0) ? _bitmap_size : (Int32)_bih.biSizeImage; } }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : BitmapFile(void)
        // 기능 : Construtor
        // ==============
        // 입력 :
        //
        // 반환 :
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        public BitmapFile()
        {
        }

        // <summary>
        // 소멸자
        // </summary>
        private void Destruct()
        {
            Close();
        }

        // <summary>
        // 소멸자
        // </summary>
        private void FinalizeData()
        {
            Close();
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 :  Open(String filepath)
        // 기능 : 파라메터로 넘겨진 파일명의 비트맵 파일 오픈,
        //           파일 읽기
        // ==============
        // 입력 : filepath - 파일이름
        //
        // 반환 :
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        public Boolean Open(String filepath)
        {
            // A missing file returns false before any field is changed.
            if (File.Exists(filepath) == false) {
                return false;
            }

            try {
                _filename = filepath;

                // Any format System.Drawing can load is re-encoded below as BMP, so the header
                // readers always see Windows bitmap layout.
                using (System.Drawing.Image bitmap = System.Drawing.Image.FromFile(filepath))
                using (MemoryStream ms = new MemoryStream()) {
                    bitmap.Save(ms, ImageFormat.Bmp);

                    // The file data is the in-memory BMP encoding, not the bytes on disk, so
                    // FileSize reports the converted size.
                    _file_data = ms.ToArray();
                }

                //파일헤더 데이터 파일에서 읽어오기
                ReadFileHeader();

                //이미지 정보헤더 데이터 파일에서 읽어오기
                ReadInfoHeader();

                // This order matters: the headers must be filled first, because the pixel copy
                // takes its offset from bfOffBits and its size from BitmapSize.
                InitColorTable();

                InitBitmapData();
            } catch (Exception ex) {
                // Every failure, whether loading, encoding or header reading, ends in a false
                // return. The message is written only in builds where Debug output is compiled in.
                Debug.WriteLine(ex.Message);

                return false;
            }

            return true;
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : Close()
        // 기능 : 이미지 헤더 및 팔레트, 데이터 삭제
        ///            (데이터 초기화)
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        public void Close()
        {
            // After this, Width, Height and Bpp read from the cleared headers.
            _filename = String.Empty;

            _bfh.Clear();
            _bih.Clear();

            if (_file_data != null) {
                _file_data = null;
            }
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : FixBitmapInfo()
        // 기능 : 이미지 데이터 크기 계산해 넣기..
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected void FixBitmapInfo()
        {
            // Rows are padded to whole 32-bit units. For example, 24 bpp at width 10 is 240 bits,
            // rounded up to 256, giving 32 bytes per row.
            Int32 width_bytes = (((_bih.biBitCount * _bih.biWidth + 31) & ~31) / 8);

            _width_bytes = width_bytes;
            // Pixel area size without row padding past the last row. For example, 32-byte rows
            // times 20 rows gives 640 bytes.
            _bitmap_size = _bih.biHeight * width_bytes;
        }


        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : InitBitmapData()
        // 기능 : 이미지 데이터 복사
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected void InitBitmapData()
        {
            // Pixels are copied only when they fit inside the file data; otherwise _bmp_data keeps
            // its earlier contents.
            if (BitmapSize + _bfh.bfOffBits <= _file_data.Length) {
                _bmp_data = new Byte[BitmapSize];

                Buffer.BlockCopy(_file_data, (Int32)_bfh.bfOffBits, _bmp_data, 0, BitmapSize);
            }
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : Dispose()
        // 기능 : Dispose
        // ==============
        // 입력 :
        //
        // 반환 :
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected virtual void Dispose(Boolean disposing)
        {
            // Both paths do the same work, since only managed arrays and header values are held.
            if (disposing) {
                //if disposing then
                Close();
            } else {
                Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
