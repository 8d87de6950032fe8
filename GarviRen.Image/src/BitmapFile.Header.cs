using System;

namespace GarviRen.Image
{
    /// <summary>Bitmap 파일 헤더 읽기 <p />
    ///          BITMAPFILEHEADER, BITMAPINFOHEADER, 팔레트 <p />
    /// </summary>
    public partial class BitmapFile
    {
        /// <summary>
        /// BITMAPFILEHEADER 중 이 클래스가 읽는 값
        /// </summary>
        struct BitmapFileHeader
        {
            public UInt32 bfOffBits;        //파일 시작부터 이미지 데이터까지의 거리

            public void Clear()
            {
                this = new BitmapFileHeader();
            }
        }

        /// <summary>
        /// BITMAPINFOHEADER 중 이 클래스가 읽는 값
        /// </summary>
        struct BitmapInfoHeader
        {
            public UInt32 biSize;           //정보헤더의 크기
            public Int32 biWidth;           //비트맵의 폭
            public Int32 biHeight;          //비트맵의 높이
            public UInt16 biBitCount;       //픽셀색상당 비트 수
            public UInt32 biSizeImage;      //이미지 데이터 크기, 0 이면 계산
            public UInt32 biClrUsed;        //팔레트 색상수, 0 이면 2^biBitCount

            public void Clear()
            {
                this = new BitmapInfoHeader();
            }
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : ReadFileHeader()
        // 기능 : 파일 데이터 앞 BMP_FILE_HEADER_SIZE 바이트에서 파일헤더 읽기
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected void ReadFileHeader()
        {
            // bfType(2), bfSize(4), bfReserved1(2), bfReserved2(2), bfOffBits(4), little-endian
            _bfh.bfOffBits = BitConverter.ToUInt32(_file_data, 10);
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : ReadInfoHeader()
        // 기능 : 파일헤더 다음의 BITMAPINFOHEADER 읽기, 이미지 데이터 크기 계산
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected void ReadInfoHeader()
        {
            Int32 offset = BMP_FILE_HEADER_SIZE;

            _bih.biSize = BitConverter.ToUInt32(_file_data, offset);
            _bih.biWidth = BitConverter.ToInt32(_file_data, offset + 4);
            _bih.biHeight = BitConverter.ToInt32(_file_data, offset + 8);
            _bih.biBitCount = BitConverter.ToUInt16(_file_data, offset + 14);
            _bih.biSizeImage = BitConverter.ToUInt32(_file_data, offset + 20);
            _bih.biClrUsed = BitConverter.ToUInt32(_file_data, offset + 32);

            FixBitmapInfo();
        }

        //*/////////////////////////////////////////////////////////////////////////////////////
        // 함수 : InitColorTable()
        // 기능 : 정보헤더 다음의 팔레트 읽기 (UsePalette 일 때만)
        // ==============
        // 입력 : 없음
        //
        // 반환 : 없음
        // ---------
        //*/////////////////////////////////////////////////////////////////////////////////////
        protected void InitColorTable()
        {
            if (UsePalette) {
                _num_colors = (_bih.biClrUsed != 0) ? (Int32)_bih.biClrUsed : Math.Min(1 << _bih.biBitCount, ((Int32)_bfh.bfOffBits - BMP_FILE_HEADER_SIZE - (Int32)_bih.biSize) / 4);
                _palette_data = new UInt32[_num_colors];

                Buffer.BlockCopy(_file_data, BMP_FILE_HEADER_SIZE + (Int32)_bih.biSize, _palette_data, 0, _num_colors * 4);
            } else {
                _num_colors = 0;
                _palette_data = null;
            }
        }
    }
}
